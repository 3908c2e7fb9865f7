/*
 * Carries an outbound application: user ID, smart contract identifier, warehouse ID, requested
 * quantity, warehouse receipt ID and session number. Callers set the six properties, GetResponseVO
 * returns the paired response type, SetProtocolName records the protocol name, and ToString prints
 * every value in field order. Everything is text that starts empty and is not checked in this
 * class.
 */
using System.Text;

using CommunicateInterface.Zenvovel.VO;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO;



namespace SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleOperateRequestVO
{
    /// <summary>
    /// 提交出库申请协议请求实体
    /// </summary>
    public class SaleTrustApplyRequestVO : RequestVO
    {
        #region 密封变量
        /// <summary>
        /// 用户ID
        /// </summary>
        private string U = string.Empty;

        /// <summary>
        /// 智能合约标识
        /// </summary>
        private string TPI = string.Empty;

        /// <summary>
        /// 仓库ID
        /// </summary>
        private string WI = string.Empty;

        /// <summary>
        /// 申请数量
        /// </summary>
        private string AQ = string.Empty;

        /// <summary>
        /// 仓单ID
        /// </summary>
        private string BI = string.Empty;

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
        /// 智能合约标识
        /// </summary>
        public string TrustPlanID
        {
            // TrustPlanID is backed by TPI, the smart contract identifier.
            get { return TPI; }
            set { TPI = value; }
        }

        /// <summary>
        /// 仓库ID
        /// </summary>
        public string WarehouseID
        {
            // WarehouseID is stored in WI.
            get { return WI; }
            set { WI = value; }
        }

        /// <summary>
        /// 申请数量
        /// </summary>
        public string ApplyQty
        {
            // ApplyQty in AQ is text, so "0" or "-1" are kept exactly as given.
            get { return AQ; }
            set { AQ = value; }
        }

        /// <summary>
        /// 仓单ID
        /// </summary>
        public string BillID
        {
            // BillID is stored in BI and names the warehouse receipt.
            get { return BI; }
            set { BI = value; }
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
            // A new outbound application response on each call.
            return new SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO.SaleTrustApplyResponseVO();
        }

        /// <summary>
        /// 是否是需要确保安全的交互.
        /// 需要确保安全的交互采用Https方式访问url(如果配置为Https方式).
        /// 不需要确保安全的交互采用Http方式访问url(如果配置为Http方式).
        /// </summary>
        /// <returns>是否是需要确保安全的交互</returns>
        public override bool IsSafeCommunicateUrl()
        {
            // Always true, so the application is a secure exchange.
            return true;
        }

        /// <summary>
        /// 设置协议名称
        /// </summary>
        protected override void SetProtocolName()
        {
            // protocolName becomes the enum member name issue_trust_apply.
            protocolName = EProtocolName.issue_trust_apply.ToString();
        }

        /// <summary>
        /// 打印协议内容
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            StringBuilder b = new StringBuilder();

            b.Append("##########" + protocolName + "##########" + "\r\n");

            // Printed in U, TPI, WI, AQ, BI, SI order; for example
            // <TPI>T1</TPI><WI>W2</WI><AQ>10</AQ><BI>B3</BI> sits between the user and session
            // tags.
            b.Append("<U>" + U + "</U>");
            b.Append("<TPI>" + TPI + "</TPI>");
            b.Append("<WI>" + WI + "</WI>");
            b.Append("<AQ>" + AQ + "</AQ>");
            b.Append("<BI>" + BI + "</BI>");
            b.Append("<SI>" + SI + "</SI>");

            return b.ToString();
        }
    }
}
