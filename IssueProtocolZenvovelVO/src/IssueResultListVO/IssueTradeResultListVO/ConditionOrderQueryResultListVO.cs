/*
 * Wraps a list of ConditionOrderInfo rows behind a read-only ResultCollection. REC starts null,
 * and the getter returns that same reference.
 */
using System.Collections.Generic;
using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueTradeResultCollectionVO;

namespace IssueProtocol.Zenvovel.VO.IssueResultListVO.IssueTradeResultListVO
{
    public class ConditionOrderQueryResultListVO
    {
        List<ConditionOrderInfo> REC;

        public List<ConditionOrderInfo> ResultCollection
        {
            get { return REC; }
        }
    }
}
