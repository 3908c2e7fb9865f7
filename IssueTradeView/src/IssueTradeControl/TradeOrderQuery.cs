/*
 * Specialises the order query for traded orders: the filter admits status codes 2, 3 and 5, so
 * code 5 also passes the revoked filter, and data comes from OrderTradeQuery.
 */
namespace IssueTradeView.IssueTradeControl
{
    /// <summary>
    /// 已成交委托：部分成交、全部成交、部分成交部分撤单
    /// </summary>
    public class TradeOrderQuery : OrderQuery
    {
        public TradeOrderQuery(IssueTrade mainForm)
            : base(mainForm, "TradeOrderQuery", Constant.TRADEORDERNAME, Constant.TRADEORDERKEY)
        {
        }

        protected override bool IsShownStatus(short status)
        {
            return status == 2 || status == 3 || status == 5;
        }

        internal override void DataQuery()
        {
            issueTrade.queryData.OrderTradeQuery();
        }
    }
}
