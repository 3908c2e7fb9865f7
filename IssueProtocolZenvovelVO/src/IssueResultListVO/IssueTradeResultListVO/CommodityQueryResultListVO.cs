/*
 * Wraps the commodity query rows; ResultCollection hands out REC itself, which starts as null.
 */
using System.Collections.Generic;
using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueTradeResultCollectionVO;

namespace IssueProtocol.Zenvovel.VO.IssueResultListVO.IssueTradeResultListVO
{
    public class CommodityQueryResultListVO
    {
        /// <summary>
        /// 查询结果信息集合
        /// </summary>
        private List<CommodityResultCollectionVO> REC;
        public List<CommodityResultCollectionVO> ResultCollection
        {
            get { return REC; }
        }
    }
}
