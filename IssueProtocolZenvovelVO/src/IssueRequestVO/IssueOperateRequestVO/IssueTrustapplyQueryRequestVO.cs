/*
 * Builds the request that queries purchase applications open to the user, carrying only a user
 * string and a session string. After the properties fill the fields, SetProtocolName stores the
 * issue_trustapply_query name in protocolName. ToString writes that name as a banner followed by
 * the two elements. GetResponseVO supplies an empty IssueTrustapplyQueryResponseVO, and
 * IsSafeCommunicateUrl returns true.
 */
using System;
using System.Text;

using CommunicateInterface.Zenvovel.VO.XmlVO;
using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO;

namespace IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueOperateRequestVO
{
    /// <summary>
    /// 可申请交购申请单查询请求VO
    /// </summary>
    public class IssueTrustapplyQueryRequestVO : RequestVO
    {
        #region  字段声明

        /// <summary>
        /// Both fields default to empty strings, so an unset value is written as an empty element.
        /// </summary>
        private string U = String.Empty;
        private string SI = String.Empty;
        #endregion

        #region 属性
        /// <summary>
        /// 交易者代码
        /// </summary>
        public string UserID
        {
            set { U = value; }
            get { return U; }
        }
        /// <summary>
        /// 交易系统登录成功后获得的会话编号
        /// </summary>
        public string SessionID
        {
            set { SI = value; }
            get { return SI; }
        }
        #endregion

        /// <summary>
        /// 通过GetResponseVO获得返回VO
        /// </summary>
        /// <returns></returns>
        public override ResponseVO GetResponseVO()
        {
            // Each call hands back a new, unfilled response object.
            return new IssueTrustapplyQueryResponseVO();
        }

        /// <summary> 获得获得是否使用安全连接通道标识。安全连接通道为https，通过http协议端口访问
        /// </summary>
        /// <returns></returns>
        public override bool IsSafeCommunicateUrl()
        {
            return true;
        }

        /// <summary>
        /// 装载请求协议名
        /// </summary>
        protected override void SetProtocolName()
        {
            this.protocolName = EProtocolName.issue_trustapply_query.ToString();
        }

        /// <summary>
        /// 获得请求协议文本
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // 请求VO文本
            StringBuilder s = new StringBuilder();

            // Needs protocolName from SetProtocolName. With U "T3" and SI "S1" the text is
            // "##########issue_trustapply_query##########\r\n<U>T3</U><SI>S1</SI>".
            s.Append("##########" + protocolName + "##########\r\n");

            s.Append(@"<U>" + U + "</U>");
            s.Append(@"<SI>" + SI + "</SI>");

            return s.ToString();
        }
    }
}
