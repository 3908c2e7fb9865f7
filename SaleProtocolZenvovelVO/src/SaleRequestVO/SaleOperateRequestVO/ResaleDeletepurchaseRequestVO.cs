/*
 * Carries the request that withdraws a personal resale purchase, made of a user ID, the purchase
 * application ID and a session number. Callers set the three properties, GetResponseVO yields the
 * paired response type, SetProtocolName fixes the protocol name, and ToString lists the protocol
 * name followed by the three tagged values.
 */
using System.Text;

using CommunicateInterface.Zenvovel.VO;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO;



namespace SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleOperateRequestVO
{
    /// <summary>
    /// 个人转卖购买撤消请求实体
    /// </summary>
    public class ResaleDeletepurchaseRequestVO : RequestVO
    {
        #region 密封变量
        /// <summary>
        /// 用户ID
        /// </summary>
        private string U = string.Empty;

        /// <summary>
        /// 转卖购买申请ID
        /// </summary>
        private string PI = string.Empty;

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
        /// 转卖购买申请ID
        /// </summary>
        public string PurchaseID
        {
            // PurchaseID is backed by PI, the only field that names which purchase application the
            // request targets.
            get { return PI; }
            set { PI = value; }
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
            // Creates the matching withdrawal response each time it is called.
            return new SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO.ResaleDeletepurchaseResponseVO();
        }

        /// <summary>
        /// 是否是需要确保安全的交互.
        /// 需要确保安全的交互采用Https方式访问url(如果配置为Https方式).
        /// 不需要确保安全的交互采用Http方式访问url(如果配置为Http方式).
        /// </summary>
        /// <returns>是否是需要确保安全的交互</returns>
        public override bool IsSafeCommunicateUrl()
        {
            // Returns true unconditionally, so this withdrawal is grouped with the secure
            // exchanges.
            return true;
        }

        /// <summary>
        /// 设置协议名称
        /// </summary>
        protected override void SetProtocolName()
        {
            // protocolName takes the enum member name issue_deletepurchase as text.
            protocolName = EProtocolName.issue_deletepurchase.ToString();
        }

        /// <summary>
        /// 打印协议内容
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            StringBuilder b = new StringBuilder();

            b.Append("##########" + protocolName + "##########" + "\r\n");

            // Output order is U, PI, SI; for user "u1" and purchase "88" the body starts
            // <U>u1</U><PI>88</PI>.
            b.Append("<U>" + U + "</U>");
            b.Append("<PI>" + PI + "</PI>");
            b.Append("<SI>" + SI + "</SI>");

            return b.ToString();
        }
    }
}
