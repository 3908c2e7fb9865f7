/*
 * Response for the submit_num protocol that wraps one IssueSubmitNumResultVO and prints it, or a
 * null marker, under a header naming the protocol.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using IssueProtocol.Zenvovel.VO.IssueResultVO.IssueOperateResultVO;
using IssueProtocol.Zenvovel.VO.IssueResultVO.IssueTradeResultVO;

namespace IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO
{
    public class IssueSubmitNumResponseVO : ResponseVO
    {
        /// <summary>
        /// 上、下游注册结果信息
        /// </summary>
        private IssueSubmitNumResultVO RESULT;
        public IssueSubmitNumResultVO Result
        {
            get { return RESULT; }
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("##########" + protocolName + "##########\r\n");
            // A null RESULT produces the marker RESULT为null instead of an exception.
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
            // The header becomes ##########submit_num########## followed by CR LF, because the
            // enum name is used as protocolName.
            this.protocolName = EProtocolName.submit_num.ToString();
        }
    }
}
