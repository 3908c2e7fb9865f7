/*
 * Carries a delete-purchase request as three string fields, U, PI and SI, each exposed through a
 * same-typed property and each starting as an empty string. GetResponseVO pairs the request with a
 * fresh IssueDeletepurchaseResponseVO. SetProtocolName stores the trust_deletepurchase enum name
 * in the inherited protocolName, and ToString renders the fields for display.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO;

namespace IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueOperateRequestVO
{
    public class IssueDeletepurchaseRequestVO : RequestVO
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

        /// <summary>
        /// Returns a new, empty response object on each call; this pairing fixes which response
        /// type the request expects.
        /// </summary>
        public override ResponseVO GetResponseVO()
        {
            return new IssueDeletepurchaseResponseVO();
        }

        public override bool IsSafeCommunicateUrl()
        {
            return true;
        }

        protected override void SetProtocolName()
        {
            // Uses the trust_ enum member. ReissueDeletepurchaseRequestVO has the same fields but
            // stores issue_deletepurchase instead.
            protocolName = EProtocolName.trust_deletepurchase.ToString();
        }

        #region METHOD

        public override string ToString()
        {
            StringBuilder Message = new StringBuilder();
            // The header wraps protocolName in ten '#' characters on each side and ends with CRLF.
            // The tags follow on one line with no separators: U="u1", PI="p9", SI="" gives
            // <U>u1</U><PI>p9</PI><SI></SI>.
            Message.Append("##########" + protocolName + "##########\r\n");
            Message.Append("<U>" + U + "</U>");
            Message.Append("<PI>" + PI + "</PI>");
            Message.Append("<SI>" + SI + "</SI>");
            return Message.ToString();
        }

        #endregion
    }
}
