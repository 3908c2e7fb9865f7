/*
 * Container for trust-bill query rows: ResultCollection returns REC directly, which is null by
 * default because the field has no initializer.
 */
using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueOperateResultCollectionVO;
using System.Collections.Generic;

namespace IssueProtocol.Zenvovel.VO.IssueResultListVO.IssueOperateResultListVO
{
    public class IssueTrustBillQueryResultListVO
    {
        /// <summary>
        /// 查询结果信息集合
        /// </summary>
        private List<IssueTrustBillQueryResultCollectionVO> REC;
        public List<IssueTrustBillQueryResultCollectionVO> ResultCollection
        {
            get { return REC; }
        }
    }
}
