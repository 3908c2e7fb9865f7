/*
 * Wraps the rows of the issue ratio assignment query. IssueRatioassignQueryResponseVO reads
 * ResultCollection and checks it for null before iterating.
 */
using System.Collections.Generic;

using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueOperateResultCollectionVO;


namespace IssueProtocol.Zenvovel.VO.IssueResultListVO.IssueOperateResultListVO
{
    /// <summary>
    /// 发行定配查询
    /// </summary>
    public class IssueRatioassignQueryResultListVO
    {
        /// <summary>
        /// Null by default and never assigned in this class. The property returns this list itself,
        /// so changes made through it reach this object.
        /// </summary>
        private List<IssueRatioassignQueryResultCollectionVO> REC;

        /// <summary>
        /// 响应结果集
        /// </summary>
        public List<IssueRatioassignQueryResultCollectionVO> ResultCollection
        {
            get { return REC; }
        }
    }
}
