/*
 * Carries the query for the largest quantity a user may act on in a personal resale purchase,
 * identified by user ID, resale plan ID and session number. Callers set the properties,
 * GetResponseVO returns the paired response type, SetProtocolName records the protocol name, and
 * ToString renders the values for display.
 */
using System.Text;

using CommunicateInterface.Zenvovel.VO;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO;


namespace SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleOperateRequestVO
{
    /// <summary>
    /// 个人转卖购买可操作的最大数量查询请求实体
    /// </summary>
    public class ResalePurchaseMaxqtyQueryRequestVO : RequestVO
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
            // SalePlanID maps to IPI, the same field and tag name the resale application request
            // uses for its plan ID.
            get { return IPI; }
            set { IPI = value; }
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
            // A new max-quantity response object is returned on each call.
            return new SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO.ResalePurchaseMaxqtyQueryResponseVO();
        }

        /// <summary>
        /// 是否是需要确保安全的交互.
        /// 需要确保安全的交互采用Https方式访问url(如果配置为Https方式).
        /// 不需要确保安全的交互采用Http方式访问url(如果配置为Http方式).
        /// </summary>
        /// <returns>是否是需要确保安全的交互</returns>
        public override bool IsSafeCommunicateUrl()
        {
            // Constant true marks this as a secure exchange.
            return true;
        }

        /// <summary>
        /// 设置协议名称
        /// </summary>
        protected override void SetProtocolName()
        {
            // The enum member name issue_purchase_maxqty_query is stored in protocolName.
            protocolName = EProtocolName.issue_purchase_maxqty_query.ToString();
        }

        /// <summary>
        /// 打印协议内容
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            StringBuilder b = new StringBuilder();

            b.Append("##########" + protocolName + "##########" + "\r\n");

            // Tags print in U, IPI, SI order with nothing between them, for example
            // <U>u1</U><IPI>P1</IPI><SI>s9</SI> after the header line.
            b.Append("<U>" + U + "</U>");
            b.Append("<IPI>" + IPI + "</IPI>");
            b.Append("<SI>" + SI + "</SI>");

            return b.ToString();
        }
    }
}
