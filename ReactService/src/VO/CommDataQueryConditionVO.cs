/*
 * Query condition holding a commodity ID, which starts as an empty string rather than null.
 */
namespace ReactService.VO
{
    public class CommDataQueryConditionVO
    {
        /// <summary>
        /// 品种ID
        /// </summary>
        string COMMODITY_ID = string.Empty;

        /// <summary>
        /// 品种ID
        /// </summary>
        public string CommodityID
        {
            get { return COMMODITY_ID; }
            set { COMMODITY_ID = value; }
        }
    }
}
