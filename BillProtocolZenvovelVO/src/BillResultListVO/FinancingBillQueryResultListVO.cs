/*
 * Wraps the FinancingBillCollectionVO rows of the financing-bill query reply behind the read-only
 * FinancingBillInfoList; the field has no initializer, so the list is null until filled.
 */
using System.Collections.Generic;

namespace BillProtocol.Zenvovel.VO.BillResultListVO
{
    /// <summary>
    /// 融资仓单查询 Collection-VO集合
    /// </summary>
    public class FinancingBillQueryResultListVO
    {
        #region 属性
        private List<Zenvovel.VO.BillResultCollectionVO.FinancingBillCollectionVO> REC;

        /// <summary>
        /// 融资仓单查询 Collection-VO集合
        /// </summary>
        public List<Zenvovel.VO.BillResultCollectionVO.FinancingBillCollectionVO> FinancingBillInfoList
        {
            get { return REC; }
        }
        #endregion 属性
    }
}
