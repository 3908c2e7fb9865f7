/*
 * Wraps a list of ResaleCommodityQueryResultCollectionVO rows behind a read-only property that
 * returns the same list instance, which is null until REC is assigned.
 */
using System.Collections.Generic;
using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleOperateResultCollectionVO;


namespace SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleOperateResultListVO
{
    public class ResaleCommodityQueryResultListVO
    {
        private List<ResaleCommodityQueryResultCollectionVO> REC;
        public List<ResaleCommodityQueryResultCollectionVO> ResultCollection
        {
            get { return REC; }
        }
    }
}
