/*
 * Builds the trade_sum_query request, which carries only a user and a session. GetResponseVO pairs
 * it with TradeSumQueryResponseVO, whose SetProtocolName uses the same trade_sum_query name.
 * ToString prints the header followed by the two tagged values.
 */
using System.Text;
using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueTradeResponseVO;

namespace IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueTradeRequestVO
{
    public class TradeSumQueryRequestVO : CommunicateInterface.Zenvovel.VO.XmlVO.RequestVO
	{
        private string U;
        private string SI;

        public override CommunicateInterface.Zenvovel.VO.XmlVO.ResponseVO GetResponseVO()
        {
            return new TradeSumQueryResponseVO();
        }

        public override bool IsSafeCommunicateUrl()
        {
            return true;
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.trade_sum_query.ToString();
        }

        public string UserID
        {
            get { return U; }
            set { U = value; }
        }

        /// <summary>
        /// The session is held as text: the setter writes the long's decimal form, and the getter
        /// parses it back with ConvertType.StrToLong. For example, setting 7 stores "7" and
        /// ToString shows &lt;SI&gt;7&lt;/SI&gt;.
        /// </summary>
        public long SessionID
        {
            get { return UtilCommon.ConvertType.StrToLong(SI); }
            set { SI = value.ToString(); }
        }

        public override string ToString()
        {
            System.Text.StringBuilder sBuilder = new System.Text.StringBuilder();
            sBuilder.Append("##########" + protocolName + "##########\r\n");
            sBuilder.Append("<U>" + U + "</U>");
            sBuilder.Append("<SI>" + SI + "</SI>");
            return sBuilder.ToString();
        }
	}
}
