/*
 * Builds the request text for confirming an issue delivery application. The user, delivery
 * application and session strings are filled through properties, and ToString writes them after a
 * banner line. The banner carries the issue_delivery_sure name that SetProtocolName stores in
 * protocolName. GetResponseVO supplies an empty IssueDeliverySureResponseVO to take the reply, and
 * IsSafeCommunicateUrl returns true, selecting the secure channel. Apart from the protocol name
 * and the response type, the text layout matches the revoke request.
 */
using System;
using System.Text;

using CommunicateInterface.Zenvovel.VO.XmlVO;
using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO;

namespace IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueOperateRequestVO
{
    /// <summary>
    /// 发行交收确认请求VO
    /// </summary>
    public class IssueDeliverySureRequestVO : RequestVO
    {
        #region  字段声明

        /// <summary>
        /// Each field starts as an empty string. A field left unset, or set to null, is written as
        /// an empty element, for example &lt;SI&gt;&lt;/SI&gt;, instead of being left out.
        /// </summary>
        private string U = String.Empty;
        private string DAI = String.Empty;
        private string SI = String.Empty;
        #endregion

        #region 属性
        /// <summary>
        /// 交易者代码
        /// </summary>
        public string UserID
        {
            get { return U; }
            set { U = value; }
        }

        /// <summary>
        /// 交收申请编号
        /// </summary>
        public string DeliveryApplyID
        {
            get { return DAI; }
            set { DAI = value; }
        }

        /// <summary>
        /// 交易系统登录成功后获得的会话编号
        /// </summary>
        public string SessionID
        {
            get { return SI; }
            set { SI = value; }
        }
        #endregion

        /// <summary>
        /// 通过GetResponseVO获得返回VO
        /// </summary>
        /// <returns></returns>
        public override ResponseVO GetResponseVO()
        {
            // Each call creates a fresh response object with nothing filled in.
            return new IssueDeliverySureResponseVO();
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
            this.protocolName = EProtocolName.issue_delivery_sure.ToString();
        }

        /// <summary>
        /// 获得请求协议文本
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // 请求VO文本
            StringBuilder s = new StringBuilder();

            // Relies on protocolName, which only SetProtocolName assigns in this class. With U
            // "T2", DAI "15" and SI "S4" the text is the banner
            // "##########issue_delivery_sure##########", then "\r\n", then
            // "<U>T2</U><DAI>15</DAI><SI>S4</SI>".
            s.Append("##########" + protocolName + "##########\r\n");

            s.Append(@"<U>" + U + "</U>");
            s.Append(@"<DAI>" + DAI + "</DAI>");
            s.Append(@"<SI>" + SI + "</SI>");

            return s.ToString();
        }
    }
}
