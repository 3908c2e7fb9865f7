/*
 * Builds the request for the entrusted quantity query from a user code, a trust plan key and a
 * session id. All three start as empty strings and are set through UserID, TrustPlanID and
 * SessionID. The overrides pair the request with an IssuePurchaseMaxqtyQueryResponseVO, name it
 * trust_purchase_maxqty_query and render the three fields as tagged text.
 */
using System;
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO;

namespace IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueOperateRequestVO
{
    /// <summary>
    /// 电子盘受托量查询请求对象（所有功能电子盘查询）
    /// </summary>
    public class IssuePurchaseMaxqtyQueryRequestVO : RequestVO
    {
        /// <summary>
        /// 会员代码+银行
        /// </summary>
        private String U = string.Empty;
        /// <summary>
        /// 委托方案自身主键
        /// </summary>
        private String TPI = string.Empty;
        /// <summary>
        /// 会话ID
        /// </summary>
        private String SI = string.Empty;

        /// <summary>
        /// 会员代码+银行
        /// </summary>
        public String UserID
        {
            get { return U; }
            set { U = value; }
        }

        /// <summary>
        /// 委托方案自身主键
        /// </summary>
        public String TrustPlanID
        {
            get { return TPI; }
            set { TPI = value; }
        }

        /// <summary>
        /// 会话ID
        /// </summary>
        public String SessionID
        {
            get { return SI; }
            set { SI = value; }
        }

        public override ResponseVO GetResponseVO()
        {
            // Each call returns a new response object, so no earlier result is carried over.
            return new IssuePurchaseMaxqtyQueryResponseVO();
        }

        public override Boolean IsSafeCommunicateUrl()
        {
            return true;
        }

        protected override void SetProtocolName()
        {
            // The protocol name is the enum member's text, so renaming the member changes the
            // header and the name this request carries.
            protocolName = EProtocolName.trust_purchase_maxqty_query.ToString();
        }

        /// <summary>
        /// 请求参数字符串主键
        /// </summary>
        /// <returns></returns>
        public override String ToString()
        {
            StringBuilder sb = new StringBuilder();
            // The header wraps protocolName in ten '#' on each side and ends with CRLF.
            sb.Append("##########" + protocolName + "##########\r\n");
            // Tags run U, TPI, SI with no separators, e.g. U = "A", TPI = "7" and SI unset renders
            // "<U>A</U><TPI>7</TPI><SI></SI>".
            sb.Append("<U>" + U + "</U>");
            sb.Append("<TPI>" + TPI + "</TPI>");
            sb.Append("<SI>" + SI + "</SI>");            
            return sb.ToString();
        }
    }
}
