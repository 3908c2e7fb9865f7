/*
 * Wraps a list of BuySellPriceQtyVO entries behind a read-write property that gets and sets the
 * same BS reference, so callers share that list rather than a copy of it.
 */
using System.Collections.Generic;
using System.Security.Cryptography;
using UtilCommon;

namespace SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleTradeResultCollectionVO
{
    public class BuySellPriceQtyListVO
    {
        private List<BuySellPriceQtyVO> BS;

        /// <summary>
        /// 买卖报价明细
        /// </summary>
        public List<BuySellPriceQtyVO> BuySellPriceQtyVOList
        {
            get { return BS; }
            set { BS = value; }
        }

    }
}
