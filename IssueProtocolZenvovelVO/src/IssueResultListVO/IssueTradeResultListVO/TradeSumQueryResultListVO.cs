/*
 * Wraps a list of TradeSumResultCollectionVO rows behind a read-only ResultCollection. REC starts
 * null, and the getter returns the field directly.
 */
using System.Collections.Generic;
using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueTradeResultCollectionVO;

namespace IssueProtocol.Zenvovel.VO.IssueResultListVO.IssueTradeResultListVO
{
    public class TradeSumQueryResultListVO
    {
        List<TradeSumResultCollectionVO> REC;

        public List<TradeSumResultCollectionVO> ResultCollection
        {
            get { return REC; }
        }
    }
}
