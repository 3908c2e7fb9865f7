/*
 * Wraps a list of HoldDetailResultCollectionVO rows; callers get REC itself, so their changes
 * alter this object's list.
 */
using System.Collections.Generic;
using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleTradeResultCollectionVO;

namespace SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleTradeResultListVO
{
    public class HoldDetailQuryResultListVO
    {
        private List<HoldDetailResultCollectionVO> REC;
        public List<HoldDetailResultCollectionVO> ResultCollection
        {
            get { return REC; }
        }
    }
}
