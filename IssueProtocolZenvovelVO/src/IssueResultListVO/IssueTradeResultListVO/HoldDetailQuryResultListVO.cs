/*
 * Wraps a list of HoldDetailResultCollectionVO rows behind a read-only ResultCollection. REC has
 * no initializer, so the property may be null.
 */
using System.Collections.Generic;
using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueTradeResultCollectionVO;

namespace IssueProtocol.Zenvovel.VO.IssueResultListVO.IssueTradeResultListVO
{
    public class HoldDetailQuryResultListVO
    {
        List<HoldDetailResultCollectionVO> REC;

        public List<HoldDetailResultCollectionVO> ResultCollection
        {
            get { return REC; }
        }
    }
}
