/*
 * Carries the revocation of a commodity transfer, identified by user ID, transfer application
 * number and session number. Properties hold the three values, GetResponseVO returns the paired
 * response type, SetProtocolName records the protocol name, and ToString prints them. Its fields
 * match the transfer confirmation request; only the protocol name and response type differ.
 */
using System.Text;

using CommunicateInterface.Zenvovel.VO;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO;



namespace SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleOperateRequestVO
{
    /// <summary>
    /// 商品转让撤销请求实体
    /// </summary>
    public class SaleTransferRevokeRequestVO : RequestVO
    {
        #region 密封变量
        /// <summary>
        /// 用户ID
        /// </summary>
        private string U = string.Empty;

        /// <summary>
        /// 转让申请单编号
        /// </summary>
        private string TAI = string.Empty;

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
        /// 转让申请单编号
        /// </summary>
        public string TransferApplyID
        {
            // TransferApplyID is backed by TAI and names the application to revoke.
            get { return TAI; }
            set { TAI = value; }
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
            // A new revoke response on each call.
            return new SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO.SaleTransferRevokeResponseVO();
        }

        /// <summary>
        /// 是否是需要确保安全的交互.
        /// 需要确保安全的交互采用Https方式访问url(如果配置为Https方式).
        /// 不需要确保安全的交互采用Http方式访问url(如果配置为Http方式).
        /// </summary>
        /// <returns>是否是需要确保安全的交互</returns>
        public override bool IsSafeCommunicateUrl()
        {
            // Always true, so the revocation is a secure exchange.
            return true;
        }

        /// <summary>
        /// 设置协议名称
        /// </summary>
        protected override void SetProtocolName()
        {
            // protocolName becomes the enum member name issue_transfer_revoke.
            protocolName = EProtocolName.issue_transfer_revoke.ToString();
        }

        /// <summary>
        /// 打印协议内容
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            StringBuilder b = new StringBuilder();

            b.Append("##########" + protocolName + "##########" + "\r\n");

            // Order is U, TAI, SI; for TAI "T5" the body reads <U>u1</U><TAI>T5</TAI><SI>s9</SI>.
            b.Append("<U>" + U + "</U>");
            b.Append("<TAI>" + TAI + "</TAI>");
            b.Append("<SI>" + SI + "</SI>");

            return b.ToString();
        }
    }
}
