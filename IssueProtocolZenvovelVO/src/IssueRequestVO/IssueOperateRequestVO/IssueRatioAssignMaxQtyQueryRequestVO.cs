/*
 * Describes a query for the maximum ratio-assign quantity under the issue_ratioassign_maxqty_query
 * protocol name. It holds member ID, assign ID and session ID as strings behind plain properties.
 * Only AssignID lacks the 【必须】 mark, yet nothing here checks any of the three. GetResponseVO
 * supplies an IssueRatioAssignMaxQtyQueryResponseVO, and ToString dumps the header and the three
 * tags.
 */
using System.Linq;
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO;

namespace IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueOperateRequestVO
{
    public class IssueRatioAssignMaxQtyQueryRequestVO : RequestVO
    {
        #region 变量
        private string U = string.Empty;
        /// <summary>
        /// Backing field for AssignID. Left unset, it stays string.Empty and ToString still prints
        /// &lt;AI&gt;&lt;/AI&gt;, so the tag is present either way.
        /// </summary>
        private string AI = string.Empty;
        private string SI = string.Empty;
        #endregion

        #region 属性
        /// <summary>
        /// 会员ID
        /// 【必须】
        /// </summary>
        public string UserID
        {
            get { return U; }
            set { U = value; }
        }

        /// <summary>
        /// 认购配售ID
        /// </summary>
        public string AssignID
        {
            get { return AI; }
            set { AI = value; }
        }

        /// <summary>
        /// 会话ID
        /// 【必须】
        /// 前置会话（登录）中获得
        /// </summary>
        public string SessionID
        {
            get { return SI; }
            set { SI = value; }
        }

        #endregion

        #region 重写父类函数
        /// <summary>
        /// 根据请求协议获取服务器响应协议
        /// </summary>
        /// <returns>服务器响应协议</returns>
        public override ResponseVO GetResponseVO()
        {
            // Each call creates a new response object of the matching type.
            return new IssueRatioAssignMaxQtyQueryResponseVO();
        }
        /// <summary>
        /// 是否是安全的
        /// </summary>
        /// <returns></returns>
        public override bool IsSafeCommunicateUrl()
        {
            return true;
        }

        /// <summary>
        ///  设置协议名。
        /// </summary>
        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.issue_ratioassign_maxqty_query.ToString();
        }

        /// <summary>
        /// 请求协议ToString函数。
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            // Tags follow the header in the order U, AI, SI. For example, with no assign ID the
            // output is <U>7</U><AI></AI><SI>99</SI>.
            sb.Append("##########" + protocolName + "##########\r\n");
            sb.Append("<U>" + U + "</U>");
            sb.Append("<AI>" + AI + "</AI>");
            sb.Append("<SI>" + SI + "</SI>");
            return sb.ToString();
        }
        #endregion
    }
}
