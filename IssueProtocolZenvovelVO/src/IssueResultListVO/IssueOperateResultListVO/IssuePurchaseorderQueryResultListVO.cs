/*
 * Exposes the rows of a purchase-order query as a read-only list property. Nothing here creates
 * the list, so callers such as IssuePurchaseorderQueryResponseVO.ToString check it for null before
 * iterating.
 */
using System.Collections.Generic;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueOperateResultCollectionVO;

namespace IssueProtocol.Zenvovel.VO.IssueResultListVO.IssueOperateResultListVO
{
    public class IssuePurchaseorderQueryResultListVO
    {
        private List<IssuePurchaseorderQueryResultCollectionVO> REC;

        public List<IssuePurchaseorderQueryResultCollectionVO> ResultCollection
        {
            get { return REC; }
        }
    }
}
