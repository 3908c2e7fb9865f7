/*
 * Wraps the list of HoldSumResultCollectionVO records for the total holdings query. The getter
 * hands out the stored list itself, so changes made through it are seen by every holder.
 */
using System.Collections.Generic;
using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueTradeResultCollectionVO;

namespace IssueProtocol.Zenvovel.VO.IssueResultListVO.IssueTradeResultListVO
{
    /// <summary>
    /// 合计持仓查询返回包
    /// </summary>
    public class HoldSumQueryResultListVO
    {
        /// <summary>
        /// 交易返回数据集
        /// </summary>
        private List<HoldSumResultCollectionVO> REC;

        /// <summary>
        /// May be null; the shown response ToString methods check for null before iterating such
        /// lists.
        /// </summary>
        public List<HoldSumResultCollectionVO> ResultCollection
        {
            get { return REC; }
        }
    }
}
