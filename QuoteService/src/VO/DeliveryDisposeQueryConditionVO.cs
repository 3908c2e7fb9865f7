/*
 * Holds the last delivery ID for a delivery-handling query. It is a plain long that reads 0 until
 * set, with no range check.
 */
namespace QuoteService.VO
{
    /// <summary>
    /// 交割处理查询条件vo
    /// </summary>
    public class DeliveryDisposeQueryConditionVO
    {
        /// <summary>
        /// 最后交割ID
        /// </summary>
        public long LastDeliveryID
        {
            set
            {
                this.lastDeliveryID = value;
            }

            get
            {
                return this.lastDeliveryID;
            }
        }

        /// <summary>
        /// 最后交割ID
        /// </summary>
        private long lastDeliveryID;
    }
}
