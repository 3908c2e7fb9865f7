/*
 * Carries a commodity transfer application: the transferring user, the receiving party's type and
 * ID, the commodity ID, the quantity and a session number. Callers set the six properties,
 * GetResponseVO returns the paired response type, SetProtocolName records the protocol name, and
 * ToString renders the values as tags. All values are text, empty until set, and not checked here.
 */
using System.Text;

using CommunicateInterface.Zenvovel.VO;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO;



namespace SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleOperateRequestVO
{
    /// <summary>
    /// 商品转让申请请求实体
    /// </summary>
    public class SaleTransferApplyRequestVO : RequestVO
    {
        #region 密封变量
        /// <summary>
        /// 用户ID
        /// </summary>
        private string U = string.Empty;

        /// <summary>
        /// 受让人类型
        /// </summary>
        private string ABT = string.Empty;

        /// <summary>
        /// 受让人ID
        /// </summary>
        private string ABI = string.Empty;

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
        /// 受让人类型
        /// </summary>
        public string AcceptBelongerType
        {
            // AcceptBelongerType is backed by ABT; the class accepts any text for it and holds no
            // list of valid types.
            get { return ABT; }
            set { ABT = value; }
        }

        /// <summary>
        /// 受让人ID
        /// </summary>
        public string AcceptBelongerID
        {
            // AcceptBelongerID is backed by ABI and, together with the type above, names the
            // receiving party.
            get { return ABI; }
            set { ABI = value; }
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
        /// 转让数量
        /// </summary>
        public string TransferQty
        {
            // TransferQty lives in TQ as text, so "100" and "1e2" are both kept exactly as given.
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
            // Returns a new transfer application response on each call.
            return new SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO.SaleTransferApplyResponseVO();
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
            // protocolName is set to the enum member name issue_transfer_apply.
            protocolName = EProtocolName.issue_transfer_apply.ToString();
        }

        /// <summary>
        /// 打印协议内容
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            StringBuilder b = new StringBuilder();

            b.Append("##########" + protocolName + "##########" + "\r\n");

            // The printed order is U, COI, ABT, ABI, TQ, SI, not the property order in which COI
            // follows the receiver fields; for example
            // <COI>C1</COI><ABT>1</ABT><ABI>B2</ABI><TQ>100</TQ>.
            b.Append("<U>" + U + "</U>");
            b.Append("<COI>" + COI + "</COI>");
            b.Append("<ABT>" + ABT + "</ABT>");
            b.Append("<ABI>" + ABI + "</ABI>");
            b.Append("<TQ>" + TQ + "</TQ>");
            b.Append("<SI>" + SI + "</SI>");

            return b.ToString();
        }
    }
}
