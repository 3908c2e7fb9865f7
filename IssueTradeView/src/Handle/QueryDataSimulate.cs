/*
 * A handler that overrides none of the queries, so every call does nothing and SysTimeQuerySync
 * returns null, while construction still starts the base class's order query listener.
 */
using System.Windows.Forms;

using IssueProtocol.Zenvovel.VO.IssueResponseVO;
using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueTradeResponseVO;
using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueTradeResultCollectionVO;


using IssueTradeView.IssueTradeControl;
using System.Net.Sockets;
using IssueService.Service;

namespace IssueTradeView.Handle
{
    class QueryDataSimulate : QueryDataAbstract
    {
        public QueryDataSimulate(IssueTrade issueTrade)
            : base(issueTrade)
        {

        }
    }
}
