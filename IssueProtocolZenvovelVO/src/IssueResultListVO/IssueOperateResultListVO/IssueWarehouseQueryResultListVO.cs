/*
 * Holds the warehouse query rows in a List that ResultCollection exposes without copying. The list
 * is null until assigned, and responses that use such lists check for that before looping.
 */
using System.Collections.Generic;
using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueTradeResultCollectionVO;
using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueOperateResultCollectionVO;

namespace IssueProtocol.Zenvovel.VO.IssueResultListVO.IssueOperateResultListVO
{
    public class IssueWarehouseQueryResultListVO
    {
        /// <summary>
        /// 查询结果信息集合
        /// </summary>
        private List<IssueWarehouseQueryResultCollectionVO> REC;
        public List<IssueWarehouseQueryResultCollectionVO> ResultCollection
        {
            get { return REC; }
        }
    }
}
