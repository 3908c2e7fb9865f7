/*
 * Holds the reply to the purchase maximum quantity query as a single result, exposed read-only
 * through Result. ToString prints the protocolName header and then the result's text, or
 * RESULT为null when the result is absent.
 */
namespace IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO
{
    public class ReissuePurchaseMaxqtyQueryResponseVO : CommunicateInterface.Zenvovel.VO.XmlVO.ResponseVO
    {
        private IssueProtocol.Zenvovel.VO.IssueResultVO.IssueOperateResultVO.ReissuePurchaseMaxqtyQueryResultVO RESULT;

        public IssueProtocol.Zenvovel.VO.IssueResultVO.IssueOperateResultVO.ReissuePurchaseMaxqtyQueryResultVO Result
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

        /// <summary>
        /// The enum member used is issue_purchase_maxqty_query, so the header name does not begin
        /// with the Reissue prefix that the class name carries.
        /// </summary>
        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.issue_purchase_maxqty_query.ToString();
        }
    }
}
