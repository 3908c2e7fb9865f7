/*
 * Carries the query for outbound smart contract identifier information, sending only a user ID and
 * a session number. Callers set both properties, GetResponseVO names the response type to expect,
 * SetProtocolName fixes the protocol name, and ToString renders the values as tags after a header
 * line.
 */
using System.Text;

using CommunicateInterface.Zenvovel.VO;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO;



namespace SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleOperateRequestVO
{
    /// <summary>
    /// 查询出库智能合约标识信息协议请求实体.
    /// 交易员可以查询准储交易商为其创建的智能合约标识信息,
    /// 会员可以查询直接向其发起的智能合约标识信息.
    /// </summary>
    public class SaleTrustplanQueryRequestVO : RequestVO
    {
        #region 密封变量
        /// <summary>
        /// 用户ID
        /// </summary>
        private string U = string.Empty;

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
            // Returns the stored user ID; an unset instance yields an empty string, while a null
            // assigned through the setter comes back as null.
            get { return U; }
            set { U = value; }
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
            // A fresh contract identifier query response on each call.
            return new SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO.SaleTrustplanQueryResponseVO();
        }

        /// <summary>
        /// 是否是需要确保安全的交互.
        /// 需要确保安全的交互采用Https方式访问url(如果配置为Https方式).
        /// 不需要确保安全的交互采用Http方式访问url(如果配置为Http方式).
        /// </summary>
        /// <returns>是否是需要确保安全的交互</returns>
        public override bool IsSafeCommunicateUrl()
        {
            // Constant true, so the query counts as a secure exchange.
            return true;
        }

        /// <summary>
        /// 设置协议名称
        /// </summary>
        protected override void SetProtocolName()
        {
            // protocolName becomes the enum member name issue_trustplan_query.
            protocolName = EProtocolName.issue_trustplan_query.ToString();
        }

        /// <summary>
        /// 打印协议内容
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            StringBuilder b = new StringBuilder();

            b.Append("##########" + protocolName + "##########" + "\r\n");

            // The body is U then SI with no separator, for example <U>u1</U><SI>s9</SI>.
            b.Append("<U>" + U + "</U>");
            b.Append("<SI>" + SI + "</SI>");

            return b.ToString();
        }
    }
}
