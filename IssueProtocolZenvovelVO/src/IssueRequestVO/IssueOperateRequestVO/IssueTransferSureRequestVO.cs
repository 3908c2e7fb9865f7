/*
 * Holds the user ID, a transfer-apply ID and the session ID for a request with protocol name
 * issue_transfer_sure, and supplies a new IssueTransferSureResponseVO for the reply. All three
 * fields start as empty strings and are stored exactly as assigned. ToString prints the protocol
 * header, then the fields in U, TAI, SI order.
 */
using System.Text;

using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueOperateRequestVO
{
    /// <summary>
    /// 承兑转让确认请求VO
    /// </summary>
    public class IssueTransferSureRequestVO : RequestVO
    {
        /// <summary>
        /// 用户ID
        /// </summary>
        private string U = string.Empty;
        /// <summary>
        /// 承兑转让申请ID
        /// </summary>
        private string TAI = string.Empty;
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
        /// 承兑转让申请ID
        /// </summary>
        public string TransferApplyID
        {
            get { return TAI; }
            // The ID is held as a string, while IssueTransferQueryResultCollectionVO exposes its
            // TransferApplyID as a long, so a caller copying a value across must convert it, e.g.
            // 88 to "88".
            set { TAI = value; }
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
            // Creates a new response object on every call.
            return new IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO.IssueTransferSureResponseVO();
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
            // Uses the enum member's name, so protocolName is issue_transfer_sure.
            this.protocolName = EProtocolName.issue_transfer_sure.ToString();
        }

        /// <summary>
        /// 打印测试方法
        /// </summary>
        /// <returns>请求vo包含的表单的字符串信息</returns>
        public override string ToString()
        {
            // With UserID "u1", TransferApplyID "88" and SessionID "s", the result after the
            // header line is <U>u1</U><TAI>88</TAI><SI>s</SI>.
            StringBuilder sb = new StringBuilder();
            sb.Append("##########" + this.protocolName + "##########\r\n");

            sb.Append("<U>" + U + "</U>");
            sb.Append("<TAI>" + TAI + "</TAI>");
            sb.Append("<SI>" + SI + "</SI>");

            return sb.ToString();
        }
    }
}
