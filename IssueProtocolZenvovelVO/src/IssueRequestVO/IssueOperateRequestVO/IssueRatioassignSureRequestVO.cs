/*
 * Builds the issue_ratioassign_sure request from four string values. Callers fill them through
 * properties. GetResponseVO returns a new IssueRatioassignSureResponseVO to hold the reply.
 * SetProtocolName writes the protocol name into the inherited protocolName field, and ToString
 * reads that field for its header line before the tagged values.
 */
using System.Text;
using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO;

namespace IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueOperateRequestVO
{
    public class IssueRatioassignSureRequestVO : CommunicateInterface.Zenvovel.VO.XmlVO.RequestVO
    {
        /// <summary>
        /// Every field starts as an empty string, so a property that was never set still renders as
        /// an empty element such as &lt;U&gt;&lt;/U&gt;.
        /// </summary>
        private string U = string.Empty;
        private string AI = string.Empty;
        private string AQ = string.Empty;
        private string SI = string.Empty;

        public override CommunicateInterface.Zenvovel.VO.XmlVO.ResponseVO GetResponseVO()
        {
            return new IssueRatioassignSureResponseVO();
        }

        public override bool IsSafeCommunicateUrl()
        {
            return true;
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.issue_ratioassign_sure.ToString();
        }

        public string UserID
        {
            get { return U; }
            set { U = value; }
        }

        public string AssignID
        {
            get { return AI; }
            set { AI = value; }
        }

        /// <summary>
        /// The quantity is kept as text and passed through unchanged, with no numeric conversion or
        /// range check here.
        /// </summary>
        public string AssignQty
        {
            get { return AQ; }
            set { AQ = value; }
        }

        public string SessionID
        {
            get { return SI; }
            set { SI = value; }
        }

        public override string ToString()
        {
            StringBuilder sBuilder = new StringBuilder();
            // With UserID "u1" and nothing else set, the output is
            // ##########issue_ratioassign_sure########## and CRLF, then
            // <U>u1</U><AI></AI><AQ></AQ><SI></SI> on one line with no separators.
            sBuilder.Append("##########" + protocolName + "##########\r\n");
            sBuilder.Append("<U>" + U + "</U>");
            sBuilder.Append("<AI>" + AI + "</AI>");
            sBuilder.Append("<AQ>" + AQ + "</AQ>");
            sBuilder.Append("<SI>" + SI + "</SI>");
            return sBuilder.ToString();
        }
    }
}
