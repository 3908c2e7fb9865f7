/*
 * Holds one long value behind the OrderNO property; it is zero until set and is not validated.
 */
namespace ReactService.VO
{
    public class WithDrawOrderConditionVO
    {
        long ORDER_NO;

        public WithDrawOrderConditionVO()
        { }

        /// <summary>
        /// 合同号
        /// </summary>
        public long OrderNO
        {
            get { return ORDER_NO; }
            set { this.ORDER_NO = value; }
        }
    }
}
