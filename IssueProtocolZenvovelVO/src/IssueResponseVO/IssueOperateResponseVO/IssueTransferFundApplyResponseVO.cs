/*
 * Response for issue_transfer_fund_apply that carries one IssueTransferFundApplyResultVO and
 * renders it after the protocol header.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using IssueProtocol.Zenvovel.VO.IssueResultVO.IssueOperateResultVO;

namespace IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO
{
    public class IssueTransferFundApplyResponseVO : ResponseVO
    {
        /// <summary>
        /// 资金划转申请结果信息
        /// </summary>
        private IssueTransferFundApplyResultVO RESULT;
        /// <summary>
        /// The result is readable only; this type provides no setter for RESULT.
        /// </summary>
        public IssueTransferFundApplyResultVO Result
        {
            get { return RESULT; }
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("##########" + protocolName + "##########\r\n");
            // If RESULT is null, the output ends with the marker RESULT为null, so a missing result
            // stays visible in logged text.
            if (RESULT != null)
            {
                sb.Append(RESULT.ToString());
            }
            else
            {
                sb.Append("RESULT为null");
            }
            return sb.ToString();
        }

        protected override void SetProtocolName()
        {
            this.protocolName = EProtocolName.issue_transfer_fund_apply.ToString();
        }
    }
}
