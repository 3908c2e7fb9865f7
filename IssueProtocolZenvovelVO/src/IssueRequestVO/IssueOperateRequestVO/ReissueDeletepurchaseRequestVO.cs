/*
 * Carries a delete-purchase request with the same user, purchase ID and session string fields as
 * IssueDeletepurchaseRequestVO, each starting empty. It differs only in its pairing: GetResponseVO
 * creates a ReissueDeletepurchaseResponseVO, and SetProtocolName stores issue_deletepurchase
 * rather than trust_deletepurchase.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO;

namespace IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueOperateRequestVO
{
    public class ReissueDeletepurchaseRequestVO : RequestVO
    {
        #region FIELD

        private string U = string.Empty;
        private string PI = string.Empty;
        private string SI = string.Empty;

        #endregion

        /// <summary>
        /// 消息UserID
        /// </summary>
        public string UserID
        {
            get { return U; }
            set { U = value; }
        }

        /// <summary>
        /// 消息理财单号
        /// </summary>
        public string PurchaseID
        {
            get { return PI; }
            set { PI = value; }
        }

        /// <summary>
        /// 消息SessionID
        /// </summary>
        public string SessionID
        {
            get { return SI; }
            set { SI = value; }
        }

        public override ResponseVO GetResponseVO()
        {
            // Creates a new response instance on every call, so this method shares no state
            // between exchanges.
            return new ReissueDeletepurchaseResponseVO();
        }

        public override bool IsSafeCommunicateUrl()
        {
            return true;
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.issue_deletepurchase.ToString();
        }

        #region METHOD

        public override string ToString()
        {
            StringBuilder Message = new StringBuilder();
            // The tag order U, PI, SI matches IssueDeletepurchaseRequestVO, so the two dumps
            // differ only in the protocol name in the header.
            Message.Append("##########" + protocolName + "##########\r\n");
            Message.Append("<U>" + U + "</U>");
            Message.Append("<PI>" + PI + "</PI>");
            Message.Append("<SI>" + SI + "</SI>");
            return Message.ToString();
        }

        #endregion
    }
}
