/*
 * Builds the order_wd request, which names a user, an order number and a session. The session is
 * stored as text but exposed as a long. GetResponseVO pairs the request with
 * OrderWithDrawResponseVO, and ToString prints the protocolName header and then the three tagged
 * values.
 */
using System.Text;
using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueTradeResponseVO;

namespace IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueTradeRequestVO
{
    public class OrderWithDrawRequestVO : CommunicateInterface.Zenvovel.VO.XmlVO.RequestVO
	{
        /// <summary>
        /// These fields have no initializer, so they start null. ToString still prints
        /// &lt;U&gt;&lt;/U&gt; for an unset field, because string concatenation treats null as
        /// empty.
        /// </summary>
        private string U;
        private string ON;
        private string SI;

        public override CommunicateInterface.Zenvovel.VO.XmlVO.ResponseVO GetResponseVO()
        {
            return new OrderWithDrawResponseVO();
        }

        public override bool IsSafeCommunicateUrl()
        {
            return true;
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.order_wd.ToString();
        }

        public string UserID
        {
            get { return U; }
            set { U = value; }
        }

        public string OrderNo
        {
            get { return ON; }
            set { ON = value; }
        }

        /// <summary>
        /// Setting 42 stores "42" in SI. The getter converts SI back through ConvertType.StrToLong,
        /// so a value set here appears in ToString as its decimal text.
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
            sBuilder.Append("<ON>" + ON + "</ON>");
            sBuilder.Append("<SI>" + SI + "</SI>");
            return sBuilder.ToString();
        }
	}
}
