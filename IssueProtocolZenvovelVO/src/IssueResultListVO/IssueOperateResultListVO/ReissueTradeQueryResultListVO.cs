/*
 * Wraps a list of ReissueTradeQueryResultCollectionVO rows behind a read-only ResultCollection.
 * REC has no initializer, so callers must check for null.
 */
using System.Collections.Generic;
using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueOperateResultCollectionVO;

namespace IssueProtocol.Zenvovel.VO.IssueResultListVO.IssueOperateResultListVO
{
    public class ReissueTradeQueryResultListVO
    {
        List<ReissueTradeQueryResultCollectionVO> REC;

        public List<ReissueTradeQueryResultCollectionVO> ResultCollection
        {
            get { return REC; }
        }
    }
}
