/*
 * Holds the commodity ID for an order query condition. Unlike CommDataMemberQueryConditionVO, it
 * defaults to an empty string rather than null.
 */
namespace QuoteService.VO
{
    /// <summary>
    /// 委托查询条件VO
    /// </summary>
    public class CustomerOrderQueryConditionVO
    {
        /// <summary>
        /// 合约标识
        /// </summary>
        public string CommodityID
        {
            get { return this.COMMODITY_ID; }
            set { this.COMMODITY_ID = value; }
        }

        private string COMMODITY_ID = string.Empty;
    }
}
