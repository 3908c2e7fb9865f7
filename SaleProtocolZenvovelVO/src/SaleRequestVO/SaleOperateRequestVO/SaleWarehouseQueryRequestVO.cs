/*
 * Carries the query for pickup warehouse information, sent as user ID, commodity ID and session
 * number. Callers set the properties, GetResponseVO returns the paired response type,
 * SetProtocolName records the protocol name, and ToString renders the values as tags after a
 * header line. All three start empty and are kept as plain text.
 */
using System.Text;

using CommunicateInterface.Zenvovel.VO;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO;



namespace SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleOperateRequestVO
{
    /// <summary>
    /// 查询交易地功能查询提货仓库信息协议请求实体
    /// </summary>
    public class SaleWarehouseQueryRequestVO : RequestVO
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
            // CommodityID is stored in COI, the only value besides user and session that this
            // query sends.
            get { return COI; }
            set { COI = value; }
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
            // A new warehouse query response on each call.
            return new SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO.SaleWarehouseQueryResponseVO();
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
            // protocolName becomes the enum member name issue_warehouse_query.
            protocolName = EProtocolName.issue_warehouse_query.ToString();
        }

        /// <summary>
        /// 打印协议内容
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            StringBuilder b = new StringBuilder();

            b.Append("##########" + protocolName + "##########" + "\r\n");

            // Order is U, COI, SI; for commodity "C1" the body reads
            // <U>u1</U><COI>C1</COI><SI>s9</SI>.
            b.Append("<U>" + U + "</U>");
            b.Append("<COI>" + COI + "</COI>");
            b.Append("<SI>" + SI + "</SI>");

            return b.ToString();
        }
    }
}
