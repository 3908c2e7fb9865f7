/*
 * Wrapper around a list of trade-detail rows; REC is never assigned here, and ResultCollection
 * returns the list reference itself, possibly null.
 */
using System.Collections.Generic;
using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueTradeResultCollectionVO;

namespace IssueProtocol.Zenvovel.VO.IssueResultListVO.IssueTradeResultListVO
{
    public class TradeDetailQueryResultListVO
    {
        private List<TradeDetailResultCollectionVO> REC;
        public List<TradeDetailResultCollectionVO> ResultCollection
        {
            get { return REC; }
        }
    }
}
