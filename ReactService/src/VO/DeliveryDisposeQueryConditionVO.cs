/*
 * Query condition holding one long LastDeliveryID, which is zero until set; no validation is
 * applied.
 */
namespace ReactService.VO
{
    public class DeliveryDisposeQueryConditionVO
    {
        long lastDeliveryID;

        public DeliveryDisposeQueryConditionVO()
        { }

        public long LastDeliveryID
        {
            get { return this.lastDeliveryID; }
            set { this.lastDeliveryID = value; }
        }
    }
}
