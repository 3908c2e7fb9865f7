/*
 * Wraps a list of IssueDeliveryQueryResultCollectionVO rows behind a read-only ResultCollection.
 * REC starts null and is returned as is, with no copy.
 */
using System.Collections.Generic;
using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueOperateResultCollectionVO;

namespace IssueProtocol.Zenvovel.VO.IssueResultListVO.IssueOperateResultListVO
{
    public class IssueDeliveryQueryResultListVO
    {
        List<IssueDeliveryQueryResultCollectionVO> REC;

        public List<IssueDeliveryQueryResultCollectionVO> ResultCollection
        {
            get { return REC; }
        }
    }
}
