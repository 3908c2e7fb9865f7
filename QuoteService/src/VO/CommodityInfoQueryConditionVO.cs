/*
 * Carries the commodity ID used as the condition of a commodity information query.
 */
namespace QuoteService.VO
{
    public class CommodityInfoQueryConditionVO
    {
        private string COMMODITY_ID;

        public string CommodityID
        {
            get
            {
                return this.COMMODITY_ID;
            }
            set
            {
                this.COMMODITY_ID = value;
            }
        }
    }
}
