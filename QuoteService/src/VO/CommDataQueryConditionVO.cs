/*
 * Carries the commodity code for a quote data request.
 */
namespace QuoteService.VO
{
    /// <summary>
    /// 行情数据请求vo
    /// </summary>
    public class CommDataQueryConditionVO
    {
        #region 构造函数
        public CommDataQueryConditionVO()
        { }
        #endregion 构造函数

        #region 属性列表
        /// <summary>
        /// 商品编码
        /// </summary>
        private string COMMODITY_ID = string.Empty;
        /// <summary>
        /// The code defaults to an empty string rather than null, and the setter stores any value,
        /// including null, unchanged.
        /// </summary>
        public string CommodityID
        {
            get { return this.COMMODITY_ID; }
            set { this.COMMODITY_ID = value; }
        }
        #endregion 属性列表
    }
}
