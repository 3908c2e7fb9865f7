/*
 * Wraps the virtual-bill query rows in a read-only list property. SaleVirtualBillQueryResponseVO
 * iterates ResultCollection to print each row.
 */
using System.Collections.Generic;
using UtilCommon;

namespace BillProtocol.Zenvovel.VO.SaleResultListVO
{
    /// <summary>
    ///交收仓单查询 Collection-VO集合
    /// </summary>
    public class SaleVirtualBillQueryResultListVO
    {
        #region 属性
        /// <summary>
        /// Starts as null. The getter exposes the list itself rather than a copy, so any caller can
        /// modify its rows.
        /// </summary>
        private List<Zenvovel.VO.SaleResultCollectionVO.SaleVirtualBillQueryResultCollectionVO> REC;

        /// <summary>
        ///交收仓单查询 Collection-VO集合
        /// </summary>
        public List<Zenvovel.VO.SaleResultCollectionVO.SaleVirtualBillQueryResultCollectionVO> ResultCollection
        {
            get
            {
                return REC;
            }
        }
        #endregion 属性
    }
}
