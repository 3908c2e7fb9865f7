/*
 * Holds the rows of a specified-order query in REC. The getter returns that list itself, so it is
 * null until assigned and any caller changes affect this object.
 */
using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueOperateResultCollectionVO;
using System.Collections.Generic;

namespace IssueProtocol.Zenvovel.VO.IssueResultListVO.IssueOperateResultListVO
{
    public class IssueSpecassignOrderQueryResultListVO
    {
        /// <summary>
        /// 查询结果信息集合
        /// </summary>
        private List<IssueSpecassignOrderQueryResultCollectionVO> REC;
        public List<IssueSpecassignOrderQueryResultCollectionVO> ResultCollection
        {
            get { return REC; }
        }
    }
}
