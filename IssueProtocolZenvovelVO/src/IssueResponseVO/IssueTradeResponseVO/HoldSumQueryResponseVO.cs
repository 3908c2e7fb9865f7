/*
 * Holds the reply to hold_query as a summary result and a result list, both read-only. ToString
 * prints the protocolName header and then the summary, or RESULT为null, but it never reads
 * RESULTLIST.
 */
namespace IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueTradeResponseVO
{
    public class HoldSumQueryResponseVO : CommunicateInterface.Zenvovel.VO.XmlVO.ResponseVO
    {
        private IssueProtocol.Zenvovel.VO.IssueResultVO.IssueTradeResultVO.HoldSumQueryResultVO RESULT;

        /// <summary>
        /// The list is reachable only through ResultList. Callers who want the rows must walk it
        /// themselves, because ToString leaves the list out.
        /// </summary>
        private IssueProtocol.Zenvovel.VO.IssueResultListVO.IssueTradeResultListVO.HoldSumQueryResultListVO RESULTLIST;

        public IssueProtocol.Zenvovel.VO.IssueResultVO.IssueTradeResultVO.HoldSumQueryResultVO Result
        {
            get { return RESULT; }
        }

        public IssueProtocol.Zenvovel.VO.IssueResultListVO.IssueTradeResultListVO.HoldSumQueryResultListVO ResultList
        {
            get { return RESULTLIST; }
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
        /// hold_query is the name this reply prints in its header.
        /// </summary>
        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.hold_query.ToString();
        }
    }
}
