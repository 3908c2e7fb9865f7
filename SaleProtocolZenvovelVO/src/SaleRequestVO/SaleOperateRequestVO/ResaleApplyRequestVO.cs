/*
 * Holds the four text values of a resale application: user ID, resale plan ID, quantity and
 * session number. The caller fills the properties, GetResponseVO hands back the paired response
 * type, SetProtocolName records the protocol name, and ToString prints the values in tag form for
 * display. All four start empty and are stored exactly as given.
 */
using System.Text;

using CommunicateInterface.Zenvovel.VO;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO;



namespace SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleOperateRequestVO
{
    /// <summary>
    /// 转卖申请请求实体
    /// </summary>
    public class ResaleApplyRequestVO : RequestVO
    {
        #region 密封变量
        /// <summary>
        /// 用户ID
        /// </summary>
        private string U = string.Empty;

        /// <summary>
        /// 转卖计划ID
        /// </summary>
        private string IPI = string.Empty;

        /// <summary>
        /// 转卖数量(单位)
        /// </summary>
        private string AQ = string.Empty;

        /// <summary>
        /// 会话编号
        /// </summary>
        private string SI = string.Empty;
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
        /// 转卖计划ID
        /// </summary>
        public string SalePlanID
        {
            // SalePlanID reads and writes the IPI field, which ToString prints under the IPI tag.
            get { return IPI; }
            set { IPI = value; }
        }

        /// <summary>
        /// 转卖数量(单位)
        /// </summary>
        public string ApplyQty
        {
            // The quantity is kept as text; nothing in this class parses it or checks its range,
            // so "0", "-5" or "" are all stored as given.
            get { return AQ; }
            set { AQ = value; }
        }

        /// <summary>
        /// 会话编号
        /// </summary>
        public string SessionID
        {
            get { return SI; }
            set { SI = value; }
        }
        #endregion

        /// <summary>
        /// 获取对应响应VO
        /// </summary>
        /// <returns></returns>
        public override ResponseVO GetResponseVO()
        {
            // A new response instance is created on every call, paired with this request type.
            return new SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO.ResaleApplyResponseVO();
        }

        /// <summary>
        /// 是否是需要确保安全的交互.
        /// 需要确保安全的交互采用Https方式访问url(如果配置为Https方式).
        /// 不需要确保安全的交互采用Http方式访问url(如果配置为Http方式).
        /// </summary>
        /// <returns>是否是需要确保安全的交互</returns>
        public override bool IsSafeCommunicateUrl()
        {
            // Always true, so the resale application is treated as a secure exchange.
            return true;
        }

        /// <summary>
        /// 设置协议名称
        /// </summary>
        protected override void SetProtocolName()
        {
            // The enum member name becomes the protocol name string issue_apply.
            protocolName = EProtocolName.issue_apply.ToString();
        }

        /// <summary>
        /// 打印协议内容
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            StringBuilder b = new StringBuilder();

            b.Append("##########" + protocolName + "##########" + "\r\n");

            // Tags follow U, IPI, AQ, SI order; with plan "P1" and quantity "10" the middle part
            // reads <IPI>P1</IPI><AQ>10</AQ>.
            b.Append("<U>" + U + "</U>");
            b.Append("<IPI>" + IPI + "</IPI>");
            b.Append("<AQ>" + AQ + "</AQ>");
            b.Append("<SI>" + SI + "</SI>");

            return b.ToString();
        }
    }
}
