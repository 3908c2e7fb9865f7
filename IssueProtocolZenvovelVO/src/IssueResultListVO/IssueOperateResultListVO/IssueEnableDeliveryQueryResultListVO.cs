/*
 * Wraps a list of IssueEnableDeliveryQueryResultCollectionVO rows behind a read-only
 * ResultCollection. REC has no initializer, so callers must allow for null.
 */
using System.Collections.Generic;
using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueOperateResultCollectionVO;

namespace IssueProtocol.Zenvovel.VO.IssueResultListVO.IssueOperateResultListVO
{
    public class IssueEnableDeliveryQueryResultListVO
    {
        List<IssueEnableDeliveryQueryResultCollectionVO> REC;

        public List<IssueEnableDeliveryQueryResultCollectionVO> ResultCollection
        {
            get { return REC; }
        }
    }
}
