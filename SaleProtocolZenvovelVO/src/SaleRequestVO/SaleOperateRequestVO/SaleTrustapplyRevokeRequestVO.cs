/*
 * Carries the revocation of an outbound application by user ID, application number and session
 * number. Callers set the properties, GetResponseVO returns the paired response type, and
 * SetProtocolName records the protocol name. It defines no ToString override, so printing an
 * instance uses the inherited one, and no StringBuilder is built here.
 */
using CommunicateInterface.Zenvovel.VO;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO;



namespace SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleOperateRequestVO
{
    /// <summary>
    /// 撤销出库申请协议请求实体
    /// </summary>
    public class SaleTrustapplyRevokeRequestVO : RequestVO
    {
        #region 密封变量
        /// <summary>
        /// 用户ID
        /// </summary>
        private string U = string.Empty;

        /// <summary>
        /// 出库申请编号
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
        /// 出库申请编号
        /// </summary>
        public string ApplyID
        {
            // AI here holds the outbound application number, whereas the ratio requests use a
            // field of the same name for the ratio account ID.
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
            // A new revoke response on each call.
            return new SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO.SaleTrustapplyRevokeResponseVO();
        }

        /// <summary>
        /// 是否是需要确保安全的交互.
        /// 需要确保安全的交互采用Https方式访问url(如果配置为Https方式).
        /// 不需要确保安全的交互采用Http方式访问url(如果配置为Http方式).
        /// </summary>
        /// <returns>是否是需要确保安全的交互</returns>
        public override bool IsSafeCommunicateUrl()
        {
            // Always true for every instance.
            return true;
        }

        /// <summary>
        /// 设置协议名称
        /// </summary>
        protected override void SetProtocolName()
        {
            // protocolName becomes the enum member name issue_trustapply_revoke.
            protocolName = EProtocolName.issue_trustapply_revoke.ToString();
        }
    }
}
