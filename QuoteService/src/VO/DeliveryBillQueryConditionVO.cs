/*
 * Carries a commodity ID and a delivery quantity as the condition of a delivery bill query;
 * neither value is checked here.
 */
namespace QuoteService.VO
{
    public class DeliveryBillQueryConditionVO
    {
        private string commodityID;
        private long deliveryQty;

        public string CommodityID
        {
            get
            {
                return this.commodityID;
            }
            set
            {
                this.commodityID = value;
            }
        }

        public long DeliveryQty
        {
            get
            {
                return this.deliveryQty;
            }
            set
            {
                this.deliveryQty = value;
            }
        }
    }
}
