/*
 * Wraps a list of IssueCommodityQueryResultCollectionVO rows behind a read-only ResultCollection.
 * REC has no initializer, so the property is null until the field is filled.
 */
using System.Collections.Generic;
using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueOperateResultCollectionVO;

namespace IssueProtocol.Zenvovel.VO.IssueResultListVO.IssueOperateResultListVO
{
    public class IssueCommodityQueryResultListVO
    {
        List<IssueCommodityQueryResultCollectionVO> REC;

        public List<IssueCommodityQueryResultCollectionVO> ResultCollection
        {
            get { return REC; }
        }
    }
}
