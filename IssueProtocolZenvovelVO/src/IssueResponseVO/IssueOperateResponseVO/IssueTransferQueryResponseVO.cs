/*
 * Holds the reply to issue_transfer_query: a summary result and a list of row records, each
 * available through a read-only property. ToString prints the protocolName header, then the
 * summary's text or RESULT为null. It then prints every row of ResultList.ResultCollection in index
 * order, or RESULTLIST为null when the list is absent.
 */
namespace IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO
{
    public class IssueTransferQueryResponseVO : CommunicateInterface.Zenvovel.VO.XmlVO.ResponseVO
    {
        private IssueProtocol.Zenvovel.VO.IssueResultVO.IssueOperateResultVO.IssueTransferQueryResultVO RESULT;

        private IssueProtocol.Zenvovel.VO.IssueResultListVO.IssueOperateResultListVO.IssueTransferQueryResultListVO RESULTLIST;

        public IssueProtocol.Zenvovel.VO.IssueResultVO.IssueOperateResultVO.IssueTransferQueryResultVO Result
        {
            get { return RESULT; }
        }

        public IssueProtocol.Zenvovel.VO.IssueResultListVO.IssueOperateResultListVO.IssueTransferQueryResultListVO ResultList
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
            // Rows are appended back to back, so three rows give header, summary, row 0, row 1,
            // row 2 with no separators. A list whose ResultCollection is null contributes nothing
            // and prints no marker.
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

        /// <summary>
        /// The issue_transfer_query name stored here is the text ToString shows between the # runs.
        /// </summary>
        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.issue_transfer_query.ToString();
        }
    }
}
