/*
 * Wraps a list of IssueSpecassignTradeQueryResultCollectionVO rows behind a read-only
 * ResultCollection. REC starts null, and the getter hands back that same list reference.
 */
using System.Collections.Generic;
using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueOperateResultCollectionVO;

namespace IssueProtocol.Zenvovel.VO.IssueResultListVO.IssueOperateResultListVO
{
    public class IssueSpecassignTradeQueryResultListVO
    {
        List<IssueSpecassignTradeQueryResultCollectionVO> REC;

        public List<IssueSpecassignTradeQueryResultCollectionVO> ResultCollection
        {
            get { return REC; }
        }
    }
}
