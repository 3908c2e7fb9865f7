/*
 * Holds the reply to issue_enable_transfer_query: one summary result plus a list whose
 * ResultCollection holds the row records. Both are reached through read-only properties. ToString
 * writes the protocolName header, the summary text, and then each row's text in collection order,
 * putting null markers where parts are missing.
 */
namespace IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO
{
    public class IssueEnableTransferQueryResponseVO : CommunicateInterface.Zenvovel.VO.XmlVO.ResponseVO
    {
        private IssueProtocol.Zenvovel.VO.IssueResultVO.IssueOperateResultVO.IssueEnableTransferQueryResultVO RESULT;

        /// <summary>
        /// Exposed as ResultList. Only its ResultCollection member is used here, through Count and
        /// the indexer.
        /// </summary>
        private IssueProtocol.Zenvovel.VO.IssueResultListVO.IssueOperateResultListVO.IssueEnableTransferQueryResultListVO RESULTLIST;

        public IssueProtocol.Zenvovel.VO.IssueResultVO.IssueOperateResultVO.IssueEnableTransferQueryResultVO Result
        {
            get { return RESULT; }
        }

        public IssueProtocol.Zenvovel.VO.IssueResultListVO.IssueOperateResultListVO.IssueEnableTransferQueryResultListVO ResultList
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
            // A null list prints RESULTLIST为null. A list whose ResultCollection is null or empty
            // prints nothing at all. With a summary and two rows, the output is header, summary,
            // row 0, row 1, joined with no separators.
            if (RESULTLIST != null)
            {
                if (RESULTLIST.ResultCollection != null)
                {
                    for (int i = 0; i < RESULTLIST.ResultCollection.Count; i++)
                    {
                        sBuilder.Append(RESULTLIST.ResultCollection[i].ToString());

                    }
                }
            }
            else
            {
                sBuilder.Append("RESULTLIST为null");
            }
            return sBuilder.ToString();
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.issue_enable_transfer_query.ToString();
        }
    }
}
