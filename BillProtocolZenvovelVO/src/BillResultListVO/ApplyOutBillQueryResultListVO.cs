/*
 * Wraps the rows of the out-bill application query reply in ApplyOutBillInfoList, which has no
 * setter and is null until filled; ApplyOutBillQueryService checks it for null before using it.
 */
using System.Collections.Generic;

namespace BillProtocol.Zenvovel.VO.BillResultListVO
{
    /// <summary>
    /// 出库申请查询 Collection-VO集合
    /// </summary>
    public class ApplyOutBillQueryResultListVO
    {
        #region 属性
        private List<Zenvovel.VO.BillResultCollectionVO.ApplyOutBillCollectionVO> REC;

        /// <summary>
        /// 出库申请查询 Collection-VO集合
        /// </summary>
        public List<Zenvovel.VO.BillResultCollectionVO.ApplyOutBillCollectionVO> ApplyOutBillInfoList
        {
            get { return REC; }
        }
        #endregion 属性
    }
}
