using System.Windows.Forms;

using IssueProtocol.Zenvovel.VO.IssueResponseVO;
using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueTradeResponseVO;
using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueTradeResultCollectionVO;
using IssueProtocol.Zenvovel.POC.IssueUtil;
using IssueProtocol.Zenvovel.POC;


using IssueTradeView.Util;
using IssueTradeView.IssueTradeControl;
using IssueProtocol.Zenvovel.VO.IssueParamVO.IssueTradeParamVO;
using IssueProtocol.Zenvovel.POC.IssueConstDefine.IssueTradeConstDefine;
using IssueProtocol.Zenvovel.POC.IssueConstDefine;
using System.Net.Sockets;
using IssueService.Service;

namespace IssueTradeView.Handle
{
    /// <summary>
    /// Adds no overrides, so every query step falls back to the base class's empty methods and
    /// SysTimeQuerySync returns null.
    /// </summary>
    class QueryDataSimulate : QueryDataAbstract
    {
        /// <summary>
        /// Constructing this still starts the order query listener in the base constructor.
        /// </summary>
        public QueryDataSimulate(IssueTrade issueTrade)
            : base(issueTrade)
        {

        }
    }
}
