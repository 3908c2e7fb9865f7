/*
 * Carries an amount transfer application made of user ID, commodity ID, transfer quantity and
 * session number. Properties hold the four values as text, GetResponseVO hands back the paired
 * response type, SetProtocolName records the protocol name, and ToString renders the values.
 * Unlike the commodity transfer request, it carries no receiver type or receiver ID.
 */
using System.Text;

using CommunicateInterface.Zenvovel.VO;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO;



namespace SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleOperateRequestVO
{
    /// <summary>
    /// 金额转让申请请求实体
    /// </summary>
    public class SaleTransferFundApplyRequestVO : RequestVO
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
        /// 转让数量
        /// </summary>
        private string TQ = string.Empty;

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
            // CommodityID is backed by COI.
            get { return COI; }
            set { COI = value; }
        }

        /// <summary>
        /// 转让数量
        /// </summary>
        public string TransferQty
        {
            // TransferQty in TQ is text; no parse or range check happens in this class.
            get { return TQ; }
            set { TQ = value; }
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
            // Each call returns a new amount transfer response.
            return new SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO.SaleTransferFundApplyResponseVO();
        }

        /// <summary>
        /// 是否是需要确保安全的交互.
        /// 需要确保安全的交互采用Https方式访问url(如果配置为Https方式).
        /// 不需要确保安全的交互采用Http方式访问url(如果配置为Http方式).
        /// </summary>
        /// <returns>是否是需要确保安全的交互</returns>
        public override bool IsSafeCommunicateUrl()
        {
            // Always true, so this application is a secure exchange.
            return true;
        }

        /// <summary>
        /// 设置协议名称
        /// </summary>
        protected override void SetProtocolName()
        {
            // The enum member name issue_transfer_fund_apply becomes protocolName.
            protocolName = EProtocolName.issue_transfer_fund_apply.ToString();
        }

        /// <summary>
        /// 打印协议内容
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            StringBuilder b = new StringBuilder();

            b.Append("##########" + protocolName + "##########" + "\r\n");

            // Order is U, COI, TQ, SI; for commodity "C1" and quantity "20" the body holds
            // <COI>C1</COI><TQ>20</TQ>.
            b.Append("<U>" + U + "</U>");
            b.Append("<COI>" + COI + "</COI>");
            b.Append("<TQ>" + TQ + "</TQ>");
            b.Append("<SI>" + SI + "</SI>");

            return b.ToString();
        }
    }
}
