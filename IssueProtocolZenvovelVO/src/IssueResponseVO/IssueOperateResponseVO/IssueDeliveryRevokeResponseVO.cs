/*
 * Response for issue_delivery_revoke that exposes one IssueDeliveryRevokeResultVO and renders it,
 * or a null marker, after a protocol header.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using IssueProtocol.Zenvovel.VO.IssueResultVO.IssueOperateResultVO;

namespace IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO
{
    public class IssueDeliveryRevokeResponseVO : ResponseVO
    {
        /// <summary>
        /// 交收撤销结果信息
        /// </summary>
        private IssueDeliveryRevokeResultVO RESULT;
        /// <summary>
        /// Only a getter exists, so callers can read RESULT but cannot replace it here.
        /// </summary>
        public IssueDeliveryRevokeResultVO Result
        {
            get { return RESULT; }
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("##########" + protocolName + "##########\r\n");
            // When RESULT is null, the text RESULT为null is appended in place of the result's tags,
            // so the header is always followed by something.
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
            this.protocolName = EProtocolName.issue_delivery_revoke.ToString();
        }
    }
}
