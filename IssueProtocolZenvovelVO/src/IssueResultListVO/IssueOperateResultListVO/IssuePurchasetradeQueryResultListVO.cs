/*
 * Wraps the list of purchase-trade query rows. REC has no initializer, so ResultCollection is null
 * until something assigns it, and the getter returns the same List instance, not a copy.
 */
using System.Collections.Generic;
using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueOperateResultCollectionVO;

namespace IssueProtocol.Zenvovel.VO.IssueResultListVO.IssueOperateResultListVO
{
    public class IssuePurchasetradeQueryResultListVO
    {
        /// <summary>
        /// 查询结果信息集合
        /// </summary>
        private List<IssuePurchasetradeQueryResultCollectionVO> REC;
        public List<IssuePurchasetradeQueryResultCollectionVO> ResultCollection
        {
            get { return REC; }
        }
    }
}
