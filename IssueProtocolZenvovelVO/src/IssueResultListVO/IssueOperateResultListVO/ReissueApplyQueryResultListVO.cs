/*
 * Wraps a list of ReissueApplyQueryResultCollectionVO rows behind a read-only ResultCollection.
 * REC starts null, and the getter returns the field itself.
 */
using System.Collections.Generic;
using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueOperateResultCollectionVO;

namespace IssueProtocol.Zenvovel.VO.IssueResultListVO.IssueOperateResultListVO
{
    public class ReissueApplyQueryResultListVO
    {
        List<ReissueApplyQueryResultCollectionVO> REC;

        public List<ReissueApplyQueryResultCollectionVO> ResultCollection
        {
            get { return REC; }
        }
    }
}
