/*
 * Wraps a list of ConditionOrderInfo items behind a get-only property; REC has no initializer, so
 * it is null until assigned.
 */
using System.Collections.Generic;
using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleTradeResultCollectionVO;


namespace SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleTradeResultListVO
{
    public class ConditionOrderQueryResultListVO
    {
        private List<ConditionOrderInfo> REC;
        public List<ConditionOrderInfo> ResultCollection
        {
            get { return REC; }
        }
    }
}
