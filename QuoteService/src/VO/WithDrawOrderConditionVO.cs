/*
 * Carries the order number used as the condition of an order withdrawal.
 */
namespace QuoteService.VO
{
    public class WithDrawOrderConditionVO
    {
        private long ORDER_NO;

        public long OrderNO
        {
            get
            {
                return this.ORDER_NO;
            }
            set
            {
                this.ORDER_NO = value;
            }
        }
    }
}
