/*
 * Exposes the rows of a commodity query as a read-only list of
 * ReissueCommodityQueryResultCollectionVO. REC has no initializer and is never assigned in this
 * class, so callers must allow for null.
 */
using System.Collections.Generic;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueOperateResultCollectionVO;

namespace IssueProtocol.Zenvovel.VO.IssueResultListVO.IssueOperateResultListVO
{
    public class ReissueCommodityQueryResultListVO
    {
        private List<ReissueCommodityQueryResultCollectionVO> REC;

        public List<ReissueCommodityQueryResultCollectionVO> ResultCollection
        {
            get { return REC; }
        }
    }
}
