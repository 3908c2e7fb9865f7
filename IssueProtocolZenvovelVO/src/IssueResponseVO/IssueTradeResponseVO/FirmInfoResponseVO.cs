/*
 * Holds the reply to firm_info as one result, reached through the read-only Result property.
 * ToString prints the protocolName header line followed by the result's own text, or RESULT为null
 * if there is none.
 */
namespace IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueTradeResponseVO
{
    public class FirmInfoResponseVO : CommunicateInterface.Zenvovel.VO.XmlVO.ResponseVO
    {
        private IssueProtocol.Zenvovel.VO.IssueResultVO.IssueTradeResultVO.FirmInfoResultVO RESULT;

        public IssueProtocol.Zenvovel.VO.IssueResultVO.IssueTradeResultVO.FirmInfoResultVO Result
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
        /// The firm_info name stored here is what the ToString header shows.
        /// </summary>
        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.firm_info.ToString();
        }
    }
}
