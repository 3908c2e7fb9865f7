/*
 * Holds the commodity ID used as a member quote query condition; it reads null until set.
 */
namespace QuoteService.VO
{
    /// <summary>
    /// 会员行情数据查询条件VO
    /// </summary>
    public class CommDataMemberQueryConditionVO
    {
        /// <summary>
        /// 合约标识
        /// </summary>
        public string CommodityID
        {
            get { return COMMODITY_ID; }
            set { COMMODITY_ID = value; }
        }
        private string COMMODITY_ID;
    }
}
