/*
 * Carries the commodity ID and delivery quantity of a delivery bill query as plain stored values
 * with no checks, so an unset quantity reads as 0 and an unset ID as null.
 */
namespace ReactService.VO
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
