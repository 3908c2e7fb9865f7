/*
 * Wraps the GageDeliveryBillCollectionVO rows of the offset delivery-bill query reply behind the
 * read-only GageDeliveryBillInfoList; the field has no initializer, so the list is null until
 * filled.
 */
using System.Collections.Generic;

namespace BillProtocol.Zenvovel.VO.BillResultListVO
{
    /// <summary>
    /// 抵顶交收仓单查询 Collection-VO集合
    /// </summary>
    public class GageDeliveryBillQueryResultListVO
    {
        #region 属性
        private List<Zenvovel.VO.BillResultCollectionVO.GageDeliveryBillCollectionVO> REC;

        /// <summary>
        /// 抵顶交收仓单查询 Collection-VO集合
        /// </summary>
        public List<Zenvovel.VO.BillResultCollectionVO.GageDeliveryBillCollectionVO> GageDeliveryBillInfoList
        {
            get { return REC; }
        }
        #endregion 属性
    }
}
