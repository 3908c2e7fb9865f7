/*
 * Builds the issue_verifycode_apply request from a user, commodity, warehouse and session
 * identifier, all held as strings. GetResponseVO returns a fresh IssueVerifycodeApplyResponseVO
 * for the reply, and IsSafeCommunicateUrl answers true for this request. SetProtocolName fills the
 * inherited protocolName, which ToString uses as its header.
 */
using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO;

namespace IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueOperateRequestVO
{
    public class IssueVerifycodeApplyRequestVO : CommunicateInterface.Zenvovel.VO.XmlVO.RequestVO
    {
        /// <summary>
        /// Fields start empty. The setters accept any string, including null, and ToString prints
        /// null as an empty element because string concatenation treats it as empty.
        /// </summary>
        private string U = System.String.Empty;
        private string COI = System.String.Empty;
        private string WI = System.String.Empty;
        private string SI = System.String.Empty;

        public override CommunicateInterface.Zenvovel.VO.XmlVO.ResponseVO GetResponseVO()
        {
            return new IssueVerifycodeApplyResponseVO();
        }

        public override bool IsSafeCommunicateUrl()
        {
            return true;
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.issue_verifycode_apply.ToString();
        }

        public string UserID
        {
            get { return U; }
            set { U = value; }
        }

        public string CommodityID
        {
            get { return COI; }
            set { COI = value; }
        }

        public string WarehouseID
        {
            get { return WI; }
            set { WI = value; }
        }

        public string SessionID
        {
            get { return SI; }
            set { SI = value; }
        }

        public override string ToString()
        {
            System.Text.StringBuilder sBuilder = new System.Text.StringBuilder();
            sBuilder.Append("##########" + protocolName + "##########\r\n");
            // Elements follow the order U, COI, WI, SI. With UserID "u1" and the other fields
            // unset, the body is <U>u1</U><COI></COI><WI></WI><SI></SI>.
            sBuilder.Append("<U>" + U + "</U>");
            sBuilder.Append("<COI>" + COI + "</COI>");
            sBuilder.Append("<WI>" + WI + "</WI>");
            sBuilder.Append("<SI>" + SI + "</SI>");
            return sBuilder.ToString();
        }
    }
}
