/*
 * Builds the request for the special assignment plan query from a user code and a session id, both
 * starting as empty strings. The overrides pair it with an IssueSpecassignOrderQueryResponseVO,
 * name it issue_specassign_order_query and render the two fields as tagged text.
 */
using System;
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO;

namespace IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueOperateRequestVO
{
    /// <summary>
    /// 专场指派方案查询请求对象
    /// </summary>
    public class IssuesPecassignOrderQueryRequestVO : RequestVO
    {
        /// <summary>
        /// 会员代码+银行
        /// </summary>
        private String U = string.Empty;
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
        /// 会话ID
        /// </summary>
        public String SessionID
        {
            get { return SI; }
            set { SI = value; }
        }

        public override ResponseVO GetResponseVO()
        {
            // Each call builds a new IssueSpecassignOrderQueryResponseVO; its ToString lists the
            // plans returned in the result collection.
            return new IssueSpecassignOrderQueryResponseVO();
        }

        public override Boolean IsSafeCommunicateUrl()
        {
            return true;
        }

        protected override void SetProtocolName()
        {
            // The name comes from the enum member's text, and the matching response uses the same
            // member.
            protocolName = EProtocolName.issue_specassign_order_query.ToString();
        }

        /// <summary>
        /// 请求参数字符串主键
        /// </summary>
        /// <returns></returns>
        public override String ToString()
        {
            StringBuilder sb = new StringBuilder();
            // The header is protocolName wrapped in ten '#' on each side and ended by CRLF.
            sb.Append("##########" + protocolName + "##########\r\n");
            // Tags follow in U, SI order; an unset U gives "<U></U>".
            sb.Append("<U>" + U + "</U>");
            sb.Append("<SI>" + SI + "</SI>");            
            return sb.ToString();
        }
    }
}
