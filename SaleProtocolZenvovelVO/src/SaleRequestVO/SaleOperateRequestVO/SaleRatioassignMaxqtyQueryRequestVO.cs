/*
 * Carries the query for the maximum quantity that can be assigned in an outbound ratio
 * application, keyed by user ID, ratio account ID and session number. Callers set the properties,
 * GetResponseVO gives the paired response type, SetProtocolName fixes the protocol name, and
 * ToString prints the tagged values. Values are plain text that start empty.
 */
using System.Text;

using CommunicateInterface.Zenvovel.VO;
using CommunicateInterface.Zenvovel.VO.XmlVO;



namespace SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleOperateRequestVO
{
    /// <summary>
    /// 出库比例申请分配可操作的最大数量协议请求实体
    /// </summary>
    public class SaleRatioAssignMaxQtyQueryRequestVO : RequestVO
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
            // AssignID is stored in AI and printed under the AI tag.
            get { return AI; }
            set { AI = value; }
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
            // Builds a new paired response on each call; the full namespace path names the type
            // directly.
            return new SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO.SaleRatioAssignMaxQtyQueryResponseVO();
        }

        /// <summary>
        /// 是否是需要确保安全的交互.
        /// 需要确保安全的交互采用Https方式访问url(如果配置为Https方式).
        /// 不需要确保安全的交互采用Http方式访问url(如果配置为Http方式).
        /// </summary>
        /// <returns>是否是需要确保安全的交互</returns>
        public override bool IsSafeCommunicateUrl()
        {
            // Always true, so the ratio max-quantity query counts as a secure exchange.
            return true;
        }

        /// <summary>
        /// 设置协议名称
        /// </summary>
        protected override void SetProtocolName()
        {
            // protocolName becomes the enum member name issue_ratioassign_maxqty_query.
            protocolName = EProtocolName.issue_ratioassign_maxqty_query.ToString();
        }

        /// <summary>
        /// 打印协议内容
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            StringBuilder b = new StringBuilder();

            b.Append("##########" + protocolName + "##########" + "\r\n");

            // With U "u1", AI "A7" and SI "s9" the body is <U>u1</U><AI>A7</AI><SI>s9</SI> after
            // the header line.
            b.Append("<U>" + U + "</U>");
            b.Append("<AI>" + AI + "</AI>");
            b.Append("<SI>" + SI + "</SI>");

            return b.ToString();
        }
    }
}
