/*
 * Wraps the invoice query rows in a read-only list property. SaleTaxQueryResponseVO reads
 * ResultCollection by index to print every row.
 */
using System.Collections.Generic;
using UtilCommon;

namespace BillProtocol.Zenvovel.VO.SaleResultListVO
{
    /// <summary>
    ///开票管理 Collection-VO集合
    /// </summary>
    public class SaleTaxQueryResultListVO
    {
        #region 属性
        /// <summary>
        /// Starts as null. The getter returns the same list instance each time, so a caller's
        /// changes to it persist here.
        /// </summary>
        private List<Zenvovel.VO.SaleResultCollectionVO.SaleTaxQueryResultCollectionVO> REC;

        /// <summary>
        ///开票管理 Collection-VO集合
        /// </summary>
        public List<Zenvovel.VO.SaleResultCollectionVO.SaleTaxQueryResultCollectionVO> ResultCollection
        {
            get
            {
                return REC;
            }
        }
        #endregion 属性
    }
}
