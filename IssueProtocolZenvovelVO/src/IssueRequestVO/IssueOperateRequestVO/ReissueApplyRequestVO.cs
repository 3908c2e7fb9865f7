/*
 * Collects the user ID, plan ID, requested quantity and session ID for a request with protocol
 * name issue_apply, and returns a new ReissueApplyResponseVO to hold the answer. Every field
 * begins as an empty string and the properties store values without conversion or checks. ToString
 * prints the protocol header and the four fields in U, IPI, AQ, SI order.
 */
using System.Text;

using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueOperateRequestVO
{
    /// <summary>
    /// 补发定购申请请求VO
    /// </summary>
    public class ReissueApplyRequestVO : RequestVO
    {
        /// <summary>
        /// 用户ID
        /// </summary>
        private string U = string.Empty;
        /// <summary>
        /// 定购计划ID
        /// </summary>
        private string IPI = string.Empty;
        /// <summary>
        /// 定购申请数量
        /// </summary>
        private string AQ = string.Empty;
        /// <summary>
        /// 会话ID
        /// </summary>
        private string SI = string.Empty;

        /// <summary>
        /// 用户ID
        /// </summary>
        public string UserID
        {
            get { return U; }
            set { U = value; }
        }

        /// <summary>
        /// 定购计划ID
        /// </summary>
        public string IssuePlanID
        {
            get { return IPI; }
            set { IPI = value; }
        }

        /// <summary>
        /// 定购申请数量
        /// </summary>
        public string ApplyQty
        {
            get { return AQ; }
            // The quantity is a string, so nothing here rejects a non-numeric or negative value;
            // it is sent and printed exactly as set.
            set { AQ = value; }
        }
        /// <summary>
        /// 会话ID
        /// </summary>
        public string SessionID
        {
            get { return SI; }
            set { SI = value; }
        }

        /// <summary>
        /// 得到本次请求对应的响应VO
        /// </summary>
        /// <returns>本次请求对应的《响应VO对象》</returns>
        public override ResponseVO GetResponseVO()
        {
            // Each call yields its own new response object.
            return new IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO.ReissueApplyResponseVO();
        }

        public override bool IsSafeCommunicateUrl()
        {
            return true;
        }
        /// <summary>
        /// 设置协议名称
        /// </summary>
        protected override void SetProtocolName()
        {
            // The protocol name is issue_apply, even though the class is named for a reissue
            // apply; it is the enum member's identifier text.
            this.protocolName = EProtocolName.issue_apply.ToString();
        }

        /// <summary>
        /// 打印测试方法
        /// </summary>
        /// <returns>请求vo包含的表单的字符串信息</returns>
        public override string ToString()
        {
            // For IssuePlanID "7" and ApplyQty "100", the middle of the output reads
            // <IPI>7</IPI><AQ>100</AQ>, with the user and session tags on either side.
            StringBuilder sb = new StringBuilder();
            sb.Append("##########" + this.protocolName + "##########\r\n");

            sb.Append("<U>" + U + "</U>");
            sb.Append("<IPI>" + IPI + "</IPI>");
            sb.Append("<AQ>" + AQ + "</AQ>");
            sb.Append("<SI>" + SI + "</SI>");

            return sb.ToString();
        }
    }
}
