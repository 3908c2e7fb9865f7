/*
 * Builds the issue_transfer_revoke request, which carries a user, a transfer apply identifier and
 * a session, all as strings. GetResponseVO pairs it with IssueTransferRevokeResponseVO.
 * SetProtocolName stores the protocol name in the inherited protocolName field, and ToString
 * prints that name as a header above the three tagged values.
 */
using System.Text;
using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO;

namespace IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueOperateRequestVO
{
    public class IssueTransferRevokeRequestVO : CommunicateInterface.Zenvovel.VO.XmlVO.RequestVO
	{
        /// <summary>
        /// All three fields default to empty strings, so an unset property still renders as an
        /// empty element instead of vanishing from the output.
        /// </summary>
        private string U = string.Empty;
        private string TAI = string.Empty;
        private string SI = string.Empty;

        public override CommunicateInterface.Zenvovel.VO.XmlVO.ResponseVO GetResponseVO()
        {
            return new IssueTransferRevokeResponseVO();
        }

        public override bool IsSafeCommunicateUrl()
        {
            return true;
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.issue_transfer_revoke.ToString();
        }

        public string UserID
        {
            get { return U; }
            set { U = value; }
        }

        public string TransferApplyID
        {
            get { return TAI; }
            set { TAI = value; }
        }

        public string SessionID
        {
            get { return SI; }
            set { SI = value; }
        }

        public override string ToString()
        {
            StringBuilder sBuilder = new StringBuilder();
            // The header line ends in CRLF, and the tagged values that follow all share a single
            // line.
            sBuilder.Append("##########" + protocolName + "##########\r\n");
            sBuilder.Append("<U>" + U + "</U>");
            sBuilder.Append("<TAI>" + TAI + "</TAI>");
            sBuilder.Append("<SI>" + SI + "</SI>");
            return sBuilder.ToString();
        }
    }
}
