/*
 * Holds one long value behind the DeliveryNO property; it is zero until a caller sets it and is
 * never validated.
 */
namespace ReactService.VO
{
    public class DeliveryWithDrawConditionVO
    {
        long DELIVERY_NO;

        public DeliveryWithDrawConditionVO()
        { }

        /// <summary>
        /// 交收号
        /// </summary>
        public long DeliveryNO
        {
            get { return DELIVERY_NO; }
            set { this.DELIVERY_NO = value; }
        }
    }
}
