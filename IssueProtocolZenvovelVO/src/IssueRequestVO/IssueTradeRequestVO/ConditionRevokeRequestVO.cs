/*
 * Builds the request to withdraw one conditional order. The user, customer, conditional order
 * number and session are held as string fields, and the two numeric ones are converted through
 * UtilCommon.ConvertType on read and through ToString on write. ToString prints the protocol name
 * header and one tag per field. The overrides name the protocol conditionorder_wd, pair the
 * request with a new ConditionRevokeResponseVO and return a fixed true for IsSafeCommunicateUrl.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueTradeResponseVO;

namespace IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueTradeRequestVO
{
    /// <summary>
    /// 条件单撤单请求VO
    /// </summary>
    public class ConditionRevokeRequestVO : RequestVO
    {
        #region FIELD

        private string U;
        private string CUSTOMER_ID;
        private string ORDER_NO;
        private string SI;

        #endregion

        /// <summary>
        /// 用户ID
        /// </summary>
        public string UserID
        {
            get { return U; }
            set { U = value; }
        }

        /// <summary>
        /// 客户代码
        /// </summary>
        public string CustomerID
        {
            get { return CUSTOMER_ID; }
            set { CUSTOMER_ID = value; }
        }

        /// <summary>
        /// 条件委托单号
        /// </summary>
        public long ConditionOrderNo
        {
            // The number is stored as the long's decimal text in ORDER_NO, the same tag name the
            // query request uses for its order number.
            get { return UtilCommon.ConvertType.StrToLong(ORDER_NO); }
            set { ORDER_NO = value.ToString(); }
        }

        /// <summary>
        /// 会话ID
        /// </summary>
        public long SessionID
        {
            get { return UtilCommon.ConvertType.StrToLong(SI); }
            set { SI = value.ToString(); }
        }

        public override ResponseVO GetResponseVO()
        {
            return new ConditionRevokeResponseVO();
        }

        public override bool IsSafeCommunicateUrl()
        {
            return true;
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.conditionorder_wd.ToString();
        }

        public override string ToString()
        {
            StringBuilder strReturn = new StringBuilder();
            // The header ends with CRLF, and the four tags follow on one line; an unset field
            // prints as an empty pair such as <SI></SI>.
            strReturn.Append("##########" + protocolName + "##########\r\n");
            strReturn.Append("<U>" + U + "</U>");
            strReturn.Append("<CUSTOMER_ID>" + CUSTOMER_ID + "</CUSTOMER_ID>");
            strReturn.Append("<ORDER_NO>" + ORDER_NO + "</ORDER_NO>");
            strReturn.Append("<SI>" + SI + "</SI>");
            return strReturn.ToString();
        }
    }
}
