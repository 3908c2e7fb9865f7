/*
 * Response for trust_deletepurchase that wraps one IssueDeletepurchaseResultVO and prints it under
 * a header line built from protocolName.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using IssueProtocol.Zenvovel.VO.IssueResultVO.IssueOperateResultVO;

namespace IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO
{
    public class IssueDeletepurchaseResponseVO : ResponseVO
    {
        /// <summary>
        /// 删除收购申请结果信息
        /// </summary>
        private IssueDeletepurchaseResultVO RESULT;
        /// <summary>
        /// Read-only: the class offers no way to set RESULT through this property.
        /// </summary>
        public IssueDeletepurchaseResultVO Result
        {
            get { return RESULT; }
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("##########" + protocolName + "##########\r\n");
            // A missing result is written as the literal marker RESULT为null rather than raising an
            // error, so ToString still works on an unfilled response.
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
            this.protocolName = EProtocolName.trust_deletepurchase.ToString();
        }
    }
}
