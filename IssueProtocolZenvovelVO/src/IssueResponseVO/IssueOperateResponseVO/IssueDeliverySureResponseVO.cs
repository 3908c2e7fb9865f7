/*
 * Holds the reply to the issue_delivery_sure protocol as a single result object, exposed read-only
 * through Result. ToString prints the protocolName header and then the result's own text, or the
 * marker RESULT为null when no result is present.
 */
namespace IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO
{
    public class IssueDeliverySureResponseVO : CommunicateInterface.Zenvovel.VO.XmlVO.ResponseVO
    {
        /// <summary>
        /// The Result property only reads this field, and no member of this class assigns it.
        /// </summary>
        private IssueProtocol.Zenvovel.VO.IssueResultVO.IssueOperateResultVO.IssueDeliverySureResultVO RESULT;

        public IssueProtocol.Zenvovel.VO.IssueResultVO.IssueOperateResultVO.IssueDeliverySureResultVO Result
        {
            get { return RESULT; }
        }

        public override string ToString()
        {
            System.Text.StringBuilder sBuilder = new System.Text.StringBuilder();
            sBuilder.Append("##########" + protocolName + "##########\r\n");
            if (RESULT != null)
            {
                sBuilder.Append(RESULT.ToString());
            }
            else
            {
                sBuilder.Append("RESULT为null");
            }
            return sBuilder.ToString();
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.issue_delivery_sure.ToString();
        }
    }
}
