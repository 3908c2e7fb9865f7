/*
 * Holds the reply to the order protocol as one result, read through Result. ToString prints the
 * protocolName header line and then the result's text, or RESULT为null when no result is present.
 */
namespace IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueTradeResponseVO
{
    public class OrderResponseVO : CommunicateInterface.Zenvovel.VO.XmlVO.ResponseVO
    {
        private IssueProtocol.Zenvovel.VO.IssueResultVO.IssueTradeResultVO.OrderResultVO RESULT;

        public IssueProtocol.Zenvovel.VO.IssueResultVO.IssueTradeResultVO.OrderResultVO Result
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
        /// The enum member order supplies the text that becomes the header name.
        /// </summary>
        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.order.ToString();
        }
    }
}
