/*
 * Carries the confirmation of an outbound ratio assignment: user ID, ratio account ID, the
 * commodity quantity to assign and a session number. Callers fill the properties, GetResponseVO
 * supplies the paired response type, SetProtocolName records the protocol name, and ToString lists
 * every value in tag form. IDs and quantity are all text, starting empty, with no checks here.
 */
using System.Text;

using CommunicateInterface.Zenvovel.VO;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO;



namespace SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleOperateRequestVO
{
    /// <summary>
    /// 出库比例申请分配确认请求实体
    /// </summary>
    public class SaleRatioassignSureRequestVO : RequestVO
    {
        #region 密封变量
        /// <summary>
        /// 用户ID
        /// </summary>
        private string U = string.Empty;

        /// <summary>
        /// 比例账户ID(AssignID)
        /// </summary>
        private string AI = string.Empty;

        /// <summary>
        /// 分配的商品数量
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
        /// 比例账户ID
        /// </summary>
        public string AssignID
        {
            // AssignID is backed by AI, which ToString prints second.
            get { return AI; }
            set { AI = value; }
        }

        /// <summary>
        /// 分配的商品数量
        /// </summary>
        public string AssignQty
        {
            // The assigned quantity is text, so "5", "5.0" or "" all pass through this class
            // unchanged.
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
            // Returns a new confirmation response each time.
            return new SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO.SaleRatioassignSureResponseVO();
        }

        /// <summary>
        /// 是否是需要确保安全的交互.
        /// 需要确保安全的交互采用Https方式访问url(如果配置为Https方式).
        /// 不需要确保安全的交互采用Http方式访问url(如果配置为Http方式).
        /// </summary>
        /// <returns>是否是需要确保安全的交互</returns>
        public override bool IsSafeCommunicateUrl()
        {
            // Always true, grouping the confirmation with the secure exchanges.
            return true;
        }

        /// <summary>
        /// 设置协议名称
        /// </summary>
        protected override void SetProtocolName()
        {
            // protocolName is set to the enum member name issue_ratioassign_sure.
            protocolName = EProtocolName.issue_ratioassign_sure.ToString();
        }

        /// <summary>
        /// 打印协议内容
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            StringBuilder b = new StringBuilder();

            b.Append("##########" + protocolName + "##########" + "\r\n");

            // Order is U, AI, AQ, SI; with AI "A7" and AQ "5" the middle reads
            // <AI>A7</AI><AQ>5</AQ>.
            b.Append("<U>" + U + "</U>");
            b.Append("<AI>" + AI + "</AI>");
            b.Append("<AQ>" + AQ + "</AQ>");
            b.Append("<SI>" + SI + "</SI>");

            return b.ToString();
        }
    }
}
