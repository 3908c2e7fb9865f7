/*
 * Builds a trust purchase request from five strings: member ID, trust plan ID, commodity ID, issue
 * quantity and session ID. The quantity is neither parsed nor checked here, so whatever text is
 * set is what ToString prints. The protocol name is trust_purchase rather than a name with the
 * issue_ prefix its sibling requests use. GetResponseVO pairs the request with
 * IssuePurchaseResponseVO.
 */
using System.Linq;
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO;

namespace IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueOperateRequestVO
{
    public class IssuePurchaseRequestVO : RequestVO
    {
        #region 变量
        /// <summary>
        /// All five fields start as string.Empty and are changed only through the matching
        /// properties.
        /// </summary>
        private string U = string.Empty;
        private string TPI = string.Empty;
        private string COI = string.Empty;
        private string IQ = string.Empty;
        private string SI = string.Empty;
        #endregion

        #region 属性
        /// <summary>
        /// 会员ID
        /// 【必须】
        /// </summary>
        public string UserID
        {
            get { return U; }
            set { U = value; }
        }

        /// <summary>
        /// 信托计划ID
        /// 【必须】
        /// </summary>
        public string TrustPlanID
        {
            get { return TPI; }
            set { TPI = value; }
        }
        /// <summary>
        /// 商品ID
        /// 【必须】
        /// </summary>
        public string CommodityID
        {
            get { return COI; }
            set { COI = value; }
        }

        /// <summary>
        /// 发行数量
        /// 【必须】
        /// </summary>
        public string IssueQty
        {
            get { return IQ; }
            set { IQ = value; }
        }

        /// <summary>
        /// 会话ID
        /// 【必须】
        /// 前置会话（登录）中获得
        /// </summary>
        public string SessionID
        {
            get { return SI; }
            set { SI = value; }
        }

        #endregion

        #region 重写父类函数
        /// <summary>
        /// 根据请求协议获取服务器响应协议
        /// </summary>
        /// <returns>服务器响应协议</returns>
        public override ResponseVO GetResponseVO()
        {
            // Returns a new IssuePurchaseResponseVO per call; the request keeps no reference to
            // it.
            return new IssuePurchaseResponseVO();
        }
        /// <summary>
        /// 是否是安全的
        /// </summary>
        /// <returns></returns>
        public override bool IsSafeCommunicateUrl()
        {
            return true;
        }

        /// <summary>
        ///  设置协议名。
        /// </summary>
        protected override void SetProtocolName()
        {
            // Enum ToString gives the member name, so protocolName is the text trust_purchase.
            protocolName = EProtocolName.trust_purchase.ToString();
        }

        /// <summary>
        /// 请求协议ToString函数。
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            // Fields are written in the order U, TPI, COI, IQ, SI. For example, IssueQty "500"
            // appears as <IQ>500</IQ> between the commodity and session tags.
            sb.Append("##########" + protocolName + "##########\r\n");
            sb.Append("<U>" + U + "</U>");
            sb.Append("<TPI>" + TPI + "</TPI>");
            sb.Append("<COI>" + COI + "</COI>");
            sb.Append("<IQ>" + IQ + "</IQ>");
            sb.Append("<SI>" + SI + "</SI>");
            return sb.ToString();
        }
        #endregion
    }
}
