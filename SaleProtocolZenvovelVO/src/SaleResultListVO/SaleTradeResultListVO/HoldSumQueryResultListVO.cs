/*
 * Wraps a list of HoldSumResultCollectionVO rows; REC has no initializer, so ResultCollection
 * returns null until it is assigned.
 */
using System.Collections.Generic;
using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleTradeResultCollectionVO;

namespace SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleTradeResultListVO
{
    public class HoldSumQueryResultListVO
    {
        private List<HoldSumResultCollectionVO> REC;
        public List<HoldSumResultCollectionVO> ResultCollection
        {
            get { return REC; }
        }
    }
}
