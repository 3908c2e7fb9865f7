/*
 * Carries the resale outbound application submission: user ID, outbound application ID, a queue
 * number and a session number. Callers fill the properties, GetResponseVO returns the paired
 * response type, SetProtocolName records the protocol name, and ToString prints the values. Its
 * protocol name is the only one among these requests without the issue_ prefix.
 */
using System.Text;

using CommunicateInterface.Zenvovel.VO;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO;



namespace SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleOperateRequestVO
{
    /// <summary>
    /// 转卖出库申请请求实体
    /// </summary>
    public class SaleSubmitNumRequestVO : RequestVO
    {
        #region 密封变量
        /// <summary>
        /// 用户ID
        /// </summary>
        private string U = string.Empty;

        /// <summary>
        /// 出库申请单ID
        /// </summary>
        private string DAI = string.Empty;

        /// <summary>
        /// 会话编号
        /// </summary>
        private string SI = string.Empty;

        /// <summary>
        /// 队列号
        /// </summary>
        private string N = string.Empty;
        #endregion

        #region 属性设置器
        /// <summary>
        /// 用户ID
        /// </summary>
        public string UserID
        {
            get { return U; }
            set { U = value; }
        }

        /// <summary>
        /// 出库申请单ID
        /// </summary>
        public string DeliveryApplyID
        {
            // DeliveryApplyID is backed by DAI and names the outbound application being submitted.
            get { return DAI; }
            set { DAI = value; }
        }

        /// <summary>
        /// 会话编号
        /// </summary>
        public string SessionID
        {
            get { return SI; }
            set { SI = value; }
        }

        /// <summary>
        /// 队列号
        /// </summary>
        public string SelectNo
        {
            // SelectNo is backed by N, the queue number; like the other values it is stored as
            // text with no parsing.
            get { return N; }
            set { N = value; }
        }
        #endregion

        /// <summary>
        /// 获取对应响应VO
        /// </summary>
        /// <returns></returns>
        public override ResponseVO GetResponseVO()
        {
            // A new submit response on each call.
            return new SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO.SaleSubmitNumResponseVO();
        }

        /// <summary>
        /// 是否是需要确保安全的交互.
        /// 需要确保安全的交互采用Https方式访问url(如果配置为Https方式).
        /// 不需要确保安全的交互采用Http方式访问url(如果配置为Http方式).
        /// </summary>
        /// <returns>是否是需要确保安全的交互</returns>
        public override bool IsSafeCommunicateUrl()
        {
            // Always true, so the submission is grouped with the secure exchanges.
            return true;
        }

        /// <summary>
        /// 设置协议名称
        /// </summary>
        protected override void SetProtocolName()
        {
            // protocolName becomes the enum member name submit_num.
            protocolName = EProtocolName.submit_num.ToString();
        }

        /// <summary>
        /// 打印协议内容
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            StringBuilder b = new StringBuilder();

            b.Append("##########" + protocolName + "##########" + "\r\n");

            // The print order is U, DAI, N, SI, which differs from the field order where SI comes
            // before N; for example <DAI>D1</DAI><N>3</N><SI>s9</SI>.
            b.Append("<U>" + U + "</U>");
            b.Append("<DAI>" + DAI + "</DAI>");
            b.Append("<N>" + N + "</N>");
            b.Append("<SI>" + SI + "</SI>");

            return b.ToString();
        }
    }
}
