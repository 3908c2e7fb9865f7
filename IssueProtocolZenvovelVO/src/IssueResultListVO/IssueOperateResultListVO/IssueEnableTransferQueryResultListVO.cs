/*
 * Wraps a list of transferable-issue rows behind a read-only ResultCollection property.
 */
using System.Collections.Generic;

using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueOperateResultCollectionVO;

namespace IssueProtocol.Zenvovel.VO.IssueResultListVO.IssueOperateResultListVO
{
    /// <summary>
    /// 二级发行转让资格查询返回结果列表VO
    /// </summary>
    public class IssueEnableTransferQueryResultListVO
    {
        /// <summary>
        /// Defaults to null and no member here assigns it, so code reading ResultCollection has to
        /// allow for a null list.
        /// </summary>
        private List<IssueEnableTransferQueryResultCollectionVO> REC;

        /// <summary>
        /// 响应结果集
        /// </summary>
        public List<IssueEnableTransferQueryResultCollectionVO> ResultCollection
        {
            get { return REC; }
        }
    }
}
