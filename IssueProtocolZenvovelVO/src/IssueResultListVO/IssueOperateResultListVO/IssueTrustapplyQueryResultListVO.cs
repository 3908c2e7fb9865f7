/*
 * Wrapper around a list of trust-apply rows; REC has no initializer or setter here, and
 * ResultCollection returns that same list reference, which can be null.
 */
using System.Collections.Generic;
using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueOperateResultCollectionVO;

namespace IssueProtocol.Zenvovel.VO.IssueResultListVO.IssueOperateResultListVO
{
    public class IssueTrustapplyQueryResultListVO
    {
        private List<IssueTrustapplyQueryResultCollectionVO> REC;
        public List<IssueTrustapplyQueryResultCollectionVO> ResultCollection
        {
            get { return REC; }
        }
    }
}
