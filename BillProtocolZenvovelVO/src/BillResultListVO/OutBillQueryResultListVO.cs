/*
 * Wraps the OutBillCollectionVO rows of the already-issued out-bill query reply behind the
 * read-only OutBillInfoVOInfoList; the field has no initializer, so the list is null until filled.
 */
using System.Collections.Generic;

namespace BillProtocol.Zenvovel.VO.BillResultListVO
{
    /// <summary>
    /// 已出库仓单查询 Collection-VO集合
    /// </summary>
    public class OutBillQueryResultListVO
    {
        #region 属性
        private List<Zenvovel.VO.BillResultCollectionVO.OutBillCollectionVO> REC;

        /// <summary>
        /// 已出库仓单查询 Collection-VO集合
        /// </summary>
        public List<Zenvovel.VO.BillResultCollectionVO.OutBillCollectionVO> OutBillInfoVOInfoList
        {
            get { return REC; }
        }
        #endregion 属性
    }
}
