/*
 * Wraps the trade-area query rows in a read-only list property. SaleExchangeAreaQueryResponseVO
 * loops over ResultCollection to print each row.
 */
using System.Collections.Generic;
using UtilCommon;

namespace BillProtocol.Zenvovel.VO.SaleResultListVO
{
    /// <summary>
    ///商品货款交易专区查询 Collection-VO集合
    /// </summary>
    public class SaleExchangeAreaQueryResultListVO
    {
        #region 属性
        /// <summary>
        /// Starts as null. The getter gives out the list itself, so rows added or removed by a
        /// caller change this object.
        /// </summary>
        private List<Zenvovel.VO.SaleResultCollectionVO.SaleExchangeAreaQueryResultCollectionVO> REC;

        /// <summary>
        ///商品货款交易专区查询 Collection-VO集合
        /// </summary>
        public List<Zenvovel.VO.SaleResultCollectionVO.SaleExchangeAreaQueryResultCollectionVO> ResultCollection
        {
            get
            {
                return REC;
            }
        }
        #endregion 属性
    }
}
