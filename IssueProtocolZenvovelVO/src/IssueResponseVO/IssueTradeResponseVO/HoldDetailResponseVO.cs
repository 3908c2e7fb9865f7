/*
 * Holds the reply to holddetail_query: a summary result and a HoldDetailQuryResultListVO list of
 * row records, both read-only. ToString prints the protocolName header, then the summary or
 * RESULT为null. It then appends the text of every entry in the list's ResultCollection by index, or
 * RESULTLIST为null when the list is missing.
 */
namespace IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueTradeResponseVO
{
    public class HoldDetailResponseVO : CommunicateInterface.Zenvovel.VO.XmlVO.ResponseVO
    {
        private IssueProtocol.Zenvovel.VO.IssueResultVO.IssueTradeResultVO.HoldDetailResultVO RESULT;

        private IssueProtocol.Zenvovel.VO.IssueResultListVO.IssueTradeResultListVO.HoldDetailQuryResultListVO RESULTLIST;

        public IssueProtocol.Zenvovel.VO.IssueResultVO.IssueTradeResultVO.HoldDetailResultVO Result
        {
            get { return RESULT; }
        }

        public IssueProtocol.Zenvovel.VO.IssueResultListVO.IssueTradeResultListVO.HoldDetailQuryResultListVO ResultList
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
            // The rows follow the summary with no separator. A list whose ResultCollection is null
            // or empty adds nothing and prints no marker, unlike a null list. With two rows, the
            // output is header, summary, row 0, row 1.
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
            protocolName = EProtocolName.holddetail_query.ToString();
        }
    }
}
