/*
 * Carries the delivery number used as the condition of a delivery withdrawal.
 */
namespace QuoteService.VO
{
    public class DeliveryWithDrawConditionVO
    {
        private long DELIVERY_NO;

        public long DeliveryNO
        {
            get
            {
                return this.DELIVERY_NO;
            }
            set
            {
                this.DELIVERY_NO = value;
            }
        }
    }
}
