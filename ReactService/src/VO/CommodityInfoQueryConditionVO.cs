/*
 * Holds the single commodity code that a quote-information query is filtered by. CommodityID stays
 * null until set, since its field has no initializer.
 */
namespace ReactService.VO
{
    #region 行情信息查询条件VO

    /// <summary>
    /// 行情信息查询条件VO
    /// </summary>
    public class CommodityInfoQueryConditionVO
    {
        public CommodityInfoQueryConditionVO()
        {

        }

        private string COMMODITY_ID;
        /// <summary>
        /// 商品代码
        /// </summary>
        public string CommodityID
        {
            get { return COMMODITY_ID; }
            set { COMMODITY_ID = value; }
        }
    }
    #endregion
}
