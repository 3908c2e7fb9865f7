/*
 * Wraps the DeliveryBillCollectionVO rows of the delivery-bill query reply behind the read-only
 * DeliveryBillInfoList; the field has no initializer, so the list is null until filled.
 */
using System.Collections.Generic;

namespace BillProtocol.Zenvovel.VO.BillResultListVO
{
    /// <summary>
    /// 交收仓单查询 Collection-VO集合
    /// </summary>
    public class DeliveryBillQueryResultListVO
    {
        #region 属性
        private List<Zenvovel.VO.BillResultCollectionVO.DeliveryBillCollectionVO> REC;

        /// <summary>
        /// 交收仓单查询 Collection-VO集合
        /// </summary>
        public List<Zenvovel.VO.BillResultCollectionVO.DeliveryBillCollectionVO> DeliveryBillInfoList
        {
            get { return REC; }
        }
        #endregion 属性
    }
}
