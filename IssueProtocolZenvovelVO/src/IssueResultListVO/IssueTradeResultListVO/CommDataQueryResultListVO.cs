/*
 * Wraps a list of CommDataResultCollectionVO records behind the read-only ResultCollection
 * property. The list is null until assigned and has no setter in this class.
 */
using System.Collections.Generic;

using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueTradeResultCollectionVO;

namespace IssueProtocol.Zenvovel.VO.IssueResultListVO.IssueTradeResultListVO
{
    /// <summary>
    /// 行情查询表单列表信息类
    /// </summary>
    public class CommDataQueryResultListVO
    {
        /// <summary>
        /// 结果集
        /// </summary>
        private List<CommDataResultCollectionVO> REC;

        /// <summary>
        /// 结果集
        /// </summary>
        public List<CommDataResultCollectionVO> ResultCollection
        {
            // Returns the list reference directly; changes through it affect this object.
            get { return REC; }
        }
    }
}
