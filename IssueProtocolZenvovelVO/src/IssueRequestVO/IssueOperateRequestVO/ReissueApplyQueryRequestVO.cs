/*
 * Builds the request for the issue_apply_query protocol. Callers fill UserID and SessionID, which
 * are stored as the strings U and SI. GetResponseVO supplies the matching
 * ReissueApplyQueryResponseVO, and IsSafeCommunicateUrl returns true, so this request asks for the
 * secure channel. ToString writes a header line carrying the protocol name, followed by the two
 * fields as tags.
 */
using CommunicateInterface.Zenvovel.VO.XmlVO;
using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO;
using System;
using System.Text;
using UtilCommon;

namespace IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueOperateRequestVO
{
    /// <summary>
    /// 入库申请查询请求包
    /// </summary>
    public class ReissueApplyQueryRequestVO : RequestVO
    {
        //Attribute.
        private String U = String.Empty;
        /// <summary>
        /// Both fields start as String.Empty, so a request whose properties were never set still
        /// renders as &lt;U&gt;&lt;/U&gt;&lt;SI&gt;&lt;/SI&gt; rather than failing.
        /// </summary>
        private String SI = String.Empty;

        //Propertiy.
        public String UserID
        {
            get { return U; }
            set { this.U = value; }
        }

        public String SessionID
        {
            get { return SI; }
            set { this.SI = value; }
        }

        ///获取协议响应对象
        public override ResponseVO GetResponseVO()
        {
            return new ReissueApplyQueryResponseVO();
        }

        // IsSafeCommunicateUrl方法，返回是否使用安全通道访问
        public override bool IsSafeCommunicateUrl()
        {
            return true;
        }

        ///协议名称
        protected override void SetProtocolName()
        {
            this.protocolName = EProtocolName.issue_apply_query.ToString();
        }

        /// <summary>
        /// The output keeps a fixed order: a header ending in "\r\n", then U, then SI, with no
        /// separator between tags. With UserID "a" and SessionID "b", the text after the header is
        /// &lt;U&gt;a&lt;/U&gt;&lt;SI&gt;b&lt;/SI&gt;.
        /// </summary>
        public override String ToString()
        {
            StringBuilder st = new StringBuilder();

            st.Append("##########" + protocolName + "##########\r\n");
            st.Append("<U>" + U + "</U>");
            st.Append("<SI>" + SI + "</SI>");

            return st.ToString();
        }
    }
}
