/*
 * Wraps a list of TradeDetailResultCollectionVO rows; ResultCollection returns REC itself, so
 * callers share this list, which is null until assigned.
 */
using System.Collections.Generic;
using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleTradeResultCollectionVO;


namespace SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleTradeResultListVO
{
    public class TradeDetailQueryResultListVO
    {
        #region
        private List<TradeDetailResultCollectionVO> REC;

        public List<TradeDetailResultCollectionVO> ResultCollection
        {
            get { return REC; }
        }
        #endregion
    }
}
