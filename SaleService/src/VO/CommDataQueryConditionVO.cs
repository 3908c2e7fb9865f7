/*
 * Query condition carrying one commodity code, which defaults to an empty string rather than null.
 */
namespace SaleService.VO
{
    public class CommDataQueryConditionVO
    {
        private string commodityID = string.Empty;

        public CommDataQueryConditionVO()
        { 
        }

        public string CommodityID
        {
            get { return commodityID; }
            set { commodityID = value; }
        }
    }
}
