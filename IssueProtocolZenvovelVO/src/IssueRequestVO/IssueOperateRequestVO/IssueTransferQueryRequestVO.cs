/*
 * Packages the user ID and session ID for a request with protocol name issue_transfer_query, and
 * provides a new IssueTransferQueryResponseVO for the answer. Fields begin as empty strings and
 * the properties neither validate nor transform what is assigned. ToString writes the protocol
 * header and then the two tagged fields for test output.
 */
using System.Text;

using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueOperateRequestVO
{
    /// <summary>
    /// 承兑转让查询请求VO
    /// </summary>
    public class IssueTransferQueryRequestVO : RequestVO
    {
        /// <summary>
        /// 用户ID
        /// </summary>
        private string U = string.Empty;
        /// <summary>
        /// 会话ID
        /// </summary>
        private string SI = string.Empty;
        
        /// <summary>
        /// 用户ID
        /// </summary>
        public string UserID
        {
            get { return U; }
            set { U = value; }
        }

        /// <summary>
        /// 会话ID
        /// </summary>
        public string SessionID
        {
            get { return SI; }
            // The session ID is kept as a string here; nothing converts or checks its format.
            set { SI = value; }
        }

        /// <summary>
        /// 得到本次请求对应的响应VO
        /// </summary>
        /// <returns>本次请求对应的《响应VO对象》</returns>
        public override ResponseVO GetResponseVO()
        {
            // Returns a fresh response instance each time, so repeated calls never share result
            // state.
            return new IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO.IssueTransferQueryResponseVO();
        }

        public override bool IsSafeCommunicateUrl()
        {
            return true;
        }

        /// <summary>
        /// 设置协议名称
        /// </summary>
        protected override void SetProtocolName()
        {
            // protocolName becomes the literal text issue_transfer_query, taken from the enum
            // member's name.
            this.protocolName = EProtocolName.issue_transfer_query.ToString();
        }

        /// <summary>
        /// 打印测试方法
        /// </summary>
        /// <returns>请求vo包含的表单的字符串信息</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("##########" + this.protocolName + "##########\r\n");

            sb.Append("<U>" + U + "</U>");
            sb.Append("<SI>" + SI + "</SI>");

            return sb.ToString();
        }
    }
}
