/*
 * Specialises the order query for revoked orders: the status filter admits only codes 4 and 5, and
 * fresh data is requested through the main form's RevokedQuery.
 */
namespace IssueTradeView.IssueTradeControl
{
    /// <summary>
    /// 已撤委托：全部撤单、部分成交部分撤单
    /// </summary>
    public class Revoked : OrderQuery
    {
        public Revoked(IssueTrade mainForm)
            : base(mainForm, "Revoked", Constant.REVOKEDNAME, Constant.REVOKEDKEY)
        {
        }

        protected override bool IsShownStatus(short status)
        {
            return status == 4 || status == 5;
        }

        internal override void DataQuery()
        {
            issueTrade.queryData.RevokedQuery();
        }
    }
}
