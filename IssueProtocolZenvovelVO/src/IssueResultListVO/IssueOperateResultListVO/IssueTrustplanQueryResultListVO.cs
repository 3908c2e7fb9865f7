/*
 * Wraps a list of IssueTrustplanQueryResultCollectionVO rows behind a read-only ResultCollection.
 * REC has no initializer, so the property is null until the field is filled.
 */
using System.Collections.Generic;
using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueOperateResultCollectionVO;

namespace IssueProtocol.Zenvovel.VO.IssueResultListVO.IssueOperateResultListVO
{
    public class IssueTrustplanQueryResultListVO
    {
        List<IssueTrustplanQueryResultCollectionVO> REC;

        public List<IssueTrustplanQueryResultCollectionVO> ResultCollection
        {
            get { return REC; }
        }
    }
}
