/*
 * Carries the query for outbound ratio assignments, which needs only a user ID and a session
 * number. Callers fill the two properties, GetResponseVO names the response type that comes back,
 * SetProtocolName fixes the protocol name, and ToString produces a display block.
 */
using System.Text;

using CommunicateInterface.Zenvovel.VO;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO;



namespace SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleOperateRequestVO
{
    /// <summary>
    /// 出库比例申请分配查询协议请求实体
    /// </summary>
    public class SaleRatioassignQueryRequestVO : RequestVO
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
            // Returns the stored user ID; an unset instance yields an empty string.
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
            // A fresh response object of the ratio assignment query type on each call.
            return new SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO.SaleRatioassignQueryResponseVO();
        }

        /// <summary>
        /// 是否是需要确保安全的交互.
        /// 需要确保安全的交互采用Https方式访问url(如果配置为Https方式).
        /// 不需要确保安全的交互采用Http方式访问url(如果配置为Http方式).
        /// </summary>
        /// <returns>是否是需要确保安全的交互</returns>
        public override bool IsSafeCommunicateUrl()
        {
            // Constant true, so the query runs as a secure exchange.
            return true;
        }

        /// <summary>
        /// 设置协议名称
        /// </summary>
        protected override void SetProtocolName()
        {
            // The enum name issue_ratioassign_query is copied into protocolName as text.
            protocolName = EProtocolName.issue_ratioassign_query.ToString();
        }

        /// <summary>
        /// 打印协议内容
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            StringBuilder b = new StringBuilder();

            // The header line comes before the tags, and the tags that follow share one line with
            // no separator between them.
            b.Append("##########" + protocolName + "##########" + "\r\n");

            b.Append("<U>" + U + "</U>");
            b.Append("<SI>" + SI + "</SI>");

            return b.ToString();
        }
    }
}
