/*
 * Holds the reply to conditionorder_wd as one read-only result. ToString returns an empty string,
 * so this reply prints neither the protocol header nor the result text.
 */
using IssueProtocol.Zenvovel.VO.IssueResultVO.IssueTradeResultVO;

namespace IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueTradeResponseVO
{
    public class ConditionRevokeResponseVO : CommunicateInterface.Zenvovel.VO.XmlVO.ResponseVO
    {
        private ConditionRevokeResultVO RESULT;

        public ConditionRevokeResultVO Result
        {
            get { return RESULT; }
        }

        public override string ToString()
        {
            return "";
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.conditionorder_wd.ToString();
        }
    }
}
