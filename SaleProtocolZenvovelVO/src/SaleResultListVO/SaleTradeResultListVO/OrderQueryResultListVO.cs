/*
 * Wraps the order rows of an order query result in REC. ResultCollection hands back that same list
 * instance, and since REC has no initializer it is null until assigned.
 */
using System.Collections.Generic;
using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleTradeResultCollectionVO;

namespace SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleTradeResultListVO
{
    public class OrderQueryResultListVO
    {
        private List<OrderResultCollectionVO> REC;

        /// <summary>
        /// 消息ResultCollection
        /// </summary>
        public List<OrderResultCollectionVO> ResultCollection
        {
            get { return REC; }
        }
    }
}
