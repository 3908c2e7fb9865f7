/*
 * Builds the request for the delivery quantity query from two strings, a user code and a session
 * id, both starting as empty strings. Callers set them through UserID and SessionID. The overrides
 * pair the request with an IssueEnableDeliveryQueryResponseVO, name it issue_enable_delivery_query
 * and render the fields as tagged text.
 */
using System;
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO;

namespace IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueOperateRequestVO
{
    /// <summary>
    /// 电子盘可交收量查询请求对象（买交收）
    /// </summary>
    public class IssueEnableDeliveryQueryRequestVO : RequestVO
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
            // A new response object is created on each call, so two calls never share parsed
            // results.
            return new IssueEnableDeliveryQueryResponseVO();
        }

        public override Boolean IsSafeCommunicateUrl()
        {
            return true;
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.issue_enable_delivery_query.ToString();
        }

        /// <summary>
        /// 请求参数字符串主键
        /// </summary>
        /// <returns></returns>
        public override String ToString()
        {
            StringBuilder sb = new StringBuilder();
            // The header puts protocolName between two runs of ten '#' and ends with CRLF, ahead
            // of the field tags.
            sb.Append("##########" + protocolName + "##########\r\n");
            // Tags follow in U then SI order with no separators; a field left untouched gives an
            // empty pair, e.g. U = "A" renders "<U>A</U><SI></SI>".
            sb.Append("<U>" + U + "</U>");
            sb.Append("<SI>" + SI + "</SI>");            
            return sb.ToString();
        }
    }
}
