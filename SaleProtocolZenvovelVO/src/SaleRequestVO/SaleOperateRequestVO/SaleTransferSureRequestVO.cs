/*
 * Carries the confirmation of a commodity transfer by user ID, transfer application number and
 * session number. Callers set the three properties, GetResponseVO returns the paired response
 * type, SetProtocolName records the protocol name, and ToString renders the values. It sends the
 * same fields as the revoke request, so the protocol name is what tells the two apart.
 */
using System.Text;

using CommunicateInterface.Zenvovel.VO;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO;



namespace SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleOperateRequestVO
{
    /// <summary>
    /// 商品转让确认请求实体
    /// </summary>
    public class SaleTransferSureRequestVO : RequestVO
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
            // TransferApplyID is stored in TAI and names the application to confirm.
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
            // Builds a new confirmation response each time.
            return new SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO.SaleTransferSureResponseVO();
        }

        /// <summary>
        /// 是否是需要确保安全的交互.
        /// 需要确保安全的交互采用Https方式访问url(如果配置为Https方式).
        /// 不需要确保安全的交互采用Http方式访问url(如果配置为Http方式).
        /// </summary>
        /// <returns>是否是需要确保安全的交互</returns>
        public override bool IsSafeCommunicateUrl()
        {
            // Constant true for every instance.
            return true;
        }

        /// <summary>
        /// 设置协议名称
        /// </summary>
        protected override void SetProtocolName()
        {
            // protocolName takes the enum member name issue_transfer_sure.
            protocolName = EProtocolName.issue_transfer_sure.ToString();
        }

        /// <summary>
        /// 打印协议内容
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            StringBuilder b = new StringBuilder();

            b.Append("##########" + protocolName + "##########" + "\r\n");

            // Tags run U, TAI, SI with no separators, for example
            // <U>u1</U><TAI>T5</TAI><SI>s9</SI>.
            b.Append("<U>" + U + "</U>");
            b.Append("<TAI>" + TAI + "</TAI>");
            b.Append("<SI>" + SI + "</SI>");

            return b.ToString();
        }
    }
}
