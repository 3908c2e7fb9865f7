/*
 * Carries a query for warehouse receipts available for outbound, sent as user ID, commodity ID,
 * warehouse ID and session number. Callers fill the properties, GetResponseVO returns the paired
 * response type, SetProtocolName records the protocol name, and ToString prints the values. It
 * sends the same fields, in the same printed order, as the delivery verification code request.
 */
using System.Text;

using CommunicateInterface.Zenvovel.VO;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO;



namespace SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleOperateRequestVO
{
    /// <summary>
    /// 查询合约标识内的可供出库仓单信息协议请求实体
    /// </summary>
    public class SaleTrustBillQueryRequestVO : RequestVO
    {
        #region 密封变量
        /// <summary>
        /// 用户ID
        /// </summary>
        private string U = string.Empty;

        /// <summary>
        /// 商品ID
        /// </summary>
        private string COI = string.Empty;

        /// <summary>
        /// 仓库ID
        /// </summary>
        private string WI = string.Empty;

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
        /// 商品ID
        /// </summary>
        public string CommodityID
        {
            // CommodityID is stored in COI.
            get { return COI; }
            set { COI = value; }
        }

        /// <summary>
        /// 仓库ID
        /// </summary>
        public string WarehouseID
        {
            // WarehouseID is stored in WI and sent alongside the commodity ID.
            get { return WI; }
            set { WI = value; }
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
            // A new receipt query response on each call.
            return new SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO.SaleTrustBillQueryResponseVO();
        }

        /// <summary>
        /// 是否是需要确保安全的交互.
        /// 需要确保安全的交互采用Https方式访问url(如果配置为Https方式).
        /// 不需要确保安全的交互采用Http方式访问url(如果配置为Http方式).
        /// </summary>
        /// <returns>是否是需要确保安全的交互</returns>
        public override bool IsSafeCommunicateUrl()
        {
            // Always true for every instance.
            return true;
        }

        /// <summary>
        /// 设置协议名称
        /// </summary>
        protected override void SetProtocolName()
        {
            // protocolName becomes the enum member name issue_trust_bill_query.
            protocolName = EProtocolName.issue_trust_bill_query.ToString();
        }

        /// <summary>
        /// 打印协议内容
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            StringBuilder b = new StringBuilder();

            b.Append("##########" + protocolName + "##########" + "\r\n");

            // Order is U, COI, WI, SI; for example <COI>C1</COI><WI>W2</WI> sits between the user
            // and session tags.
            b.Append("<U>" + U + "</U>");
            b.Append("<COI>" + COI + "</COI>");
            b.Append("<WI>" + WI + "</WI>");
            b.Append("<SI>" + SI + "</SI>");

            return b.ToString();
        }
    }
}
