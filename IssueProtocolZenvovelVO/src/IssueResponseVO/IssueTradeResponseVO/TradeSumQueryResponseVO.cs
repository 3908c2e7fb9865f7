/*
 * Holds the reply to trade_sum_query, the same protocol name the matching request uses. It
 * consists of a summary result and a list of row records, both exposed read-only. ToString prints
 * the header, then the summary or RESULT为null. It then appends each entry of
 * ResultList.ResultCollection in index order, or RESULTLIST为null when the list is absent.
 */
namespace IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueTradeResponseVO
{
    public class TradeSumQueryResponseVO : CommunicateInterface.Zenvovel.VO.XmlVO.ResponseVO
    {
        private IssueProtocol.Zenvovel.VO.IssueResultVO.IssueTradeResultVO.TradeSumQueryResultVO RESULT;

        private IssueProtocol.Zenvovel.VO.IssueResultListVO.IssueTradeResultListVO.TradeSumQueryResultListVO RESULTLIST;

        public IssueProtocol.Zenvovel.VO.IssueResultVO.IssueTradeResultVO.TradeSumQueryResultVO Result
        {
            get { return RESULT; }
        }

        public IssueProtocol.Zenvovel.VO.IssueResultListVO.IssueTradeResultListVO.TradeSumQueryResultListVO ResultList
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
            // A null list gets a marker, but a list with a null or empty ResultCollection adds no
            // text. With two rows, the result is header, summary, row 0, row 1, concatenated with
            // no separators.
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
            protocolName = EProtocolName.trade_sum_query.ToString();
        }
    }
}
