/*
 * Wraps the TradeSumResultCollectionVO rows of a summary result. REC has no access modifier, so it
 * is private and reachable only through ResultCollection.
 */
using System.Collections.Generic;
using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleTradeResultCollectionVO;

namespace SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleTradeResultListVO
{
    public class TradeSumQueryResultListVO
    {
        List<TradeSumResultCollectionVO> REC;

        public List<TradeSumResultCollectionVO> ResultCollection
        {
            get { return REC; }
        }
    }
}
