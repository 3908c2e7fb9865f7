/*
 * Wraps the rows of the delivery warehouse query behind a read-only ResultCollection property.
 */
using System.Collections.Generic;

using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueOperateResultCollectionVO;

namespace IssueProtocol.Zenvovel.VO.IssueResultListVO.IssueOperateResultListVO
{
    /// <summary>
    /// 交收交货仓库查询返回结果列表
    /// </summary>
    public class WarehouseQueryResultListVO
    {
        /// <summary>
        /// Null until assigned, and this class never assigns it. The getter returns the list
        /// reference itself, without copying it.
        /// </summary>
        private List<WarehouseQueryResultCollectionVO> REC;

        /// <summary>
        /// 响应结果集
        /// </summary> 
        public List<WarehouseQueryResultCollectionVO> ResultCollection
        {
            get { return REC; }
        }
    }
}
