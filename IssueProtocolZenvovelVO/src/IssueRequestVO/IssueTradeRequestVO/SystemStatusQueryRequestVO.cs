/*
 * Requests system status under the sysstatus_query protocol name and pairs it with a
 * SystemStatusQueryResponseVO. Unlike the other requests in this group, SessionID is typed as
 * long. Its setter stores the decimal text, and its getter converts that text back through
 * ConvertType.StrToLong. ToString always prints the stored string form.
 */
using System.Linq;
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueTradeResponseVO;
using UtilCommon;

namespace IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueTradeRequestVO
{
    /// <summary>
    /// 系统状态查询请求协议类。
    /// </summary>
    public class SystemStatusQueryRequestVO : RequestVO
    {
        #region 变量
        /// <summary>
        /// These fields have no initializer and start as null. C# string concatenation turns null
        /// into empty text, so ToString still prints &lt;U&gt;&lt;/U&gt;&lt;SI&gt;&lt;/SI&gt;
        /// before anything is set.
        /// </summary>
        private string U;
        private string SI;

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
        /// 会话ID
        /// 【必须】
        /// 前置会话（登录）中获得
        /// </summary>
        public long SessionID
        {
            // Converts the stored text on every read; the result for null or non-numeric text is
            // whatever ConvertType.StrToLong returns.
            get { return ConvertType.StrToLong(SI); }
            // Stores the long's text. For example, 123456 becomes "123456", which is what the SI
            // tag shows.
            set { SI = value.ToString(); }
        }
        #endregion

        #region 重写函数
        /// <summary>
        /// 根据请求协议获取服务器响应协议
        /// </summary>
        /// <returns>服务器响应协议</returns>
        public override ResponseVO GetResponseVO()
        {
            return new SystemStatusQueryResponseVO();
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
        /// 设置协议名。
        /// </summary>
        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.sysstatus_query.ToString();
        }
        /// <summary>
        /// 请求协议ToString函数。
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("##########" + protocolName + "##########\r\n");
            sb.Append("<U>" + U + "</U>");
            sb.Append("<SI>" + SI + "</SI>");
            return sb.ToString();
        }
        #endregion
    }
}
