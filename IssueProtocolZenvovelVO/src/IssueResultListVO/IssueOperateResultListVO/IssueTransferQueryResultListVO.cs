/*
 * Wraps the rows of the transferable issue quantity query behind a read-only ResultCollection
 * property.
 */
using System.Collections.Generic;

using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueOperateResultCollectionVO;

namespace IssueProtocol.Zenvovel.VO.IssueResultListVO.IssueOperateResultListVO
{
    /// <summary>
    /// 可转让发行量查询
    /// </summary>
    public class IssueTransferQueryResultListVO
    {
        /// <summary>
        /// Starts as null and is not assigned by any member here, so callers must check
        /// ResultCollection before counting or indexing.
        /// </summary>
        private List<IssueTransferQueryResultCollectionVO> REC;

        /// <summary>
        /// 响应结果集
        /// </summary>
        public List<IssueTransferQueryResultCollectionVO> ResultCollection
        {
            get { return REC; }
        }
    }
}
