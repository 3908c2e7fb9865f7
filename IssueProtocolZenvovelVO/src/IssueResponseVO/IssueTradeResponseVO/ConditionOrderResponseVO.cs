/*
 * Response for the conditionorder protocol that exposes a single ConditionOrderResultVO through a
 * read-only property.
 */
using CommunicateInterface.Zenvovel.VO.XmlVO;
using IssueProtocol.Zenvovel.VO.IssueResultListVO.IssueTradeResultListVO;
using IssueProtocol.Zenvovel.VO.IssueResultVO.IssueTradeResultVO;

namespace IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueTradeResponseVO
{
    public class ConditionOrderResponseVO : ResponseVO
    {
        /// <summary>
        /// 条件单申请信息
        /// </summary>
        private ConditionOrderResultVO RESULT;
        public ConditionOrderResultVO Result
        {
            get { return RESULT; }
        }

        public override string ToString()
        {
            return "";
        }

        protected override void SetProtocolName()
        {
            // protocolName is set to the enum name conditionorder.
            this.protocolName = EProtocolName.conditionorder.ToString();
        }
    }
}
