/*
 * Gives read access to the warehouse receipt records in REC; the getter returns the stored list
 * itself, which stays null until REC is set.
 */
using System.Collections.Generic;
using ReactProtocol.Zenvovel.VO.ReactResultCollectionVO;

namespace ReactProtocol.Zenvovel.VO.ReactResultListVO
{
    /// <summary>
    /// 仓单查询结果列表
    /// </summary>
    public class DeliveryBillQueryResultListVO
    {
        private List<DeliveryBillCollectionVO> REC;

        /// <summary>
        /// 仓单数据列表
        /// </summary>
        public List<DeliveryBillCollectionVO> DeliveryBillInfoList
        {
            get { return REC; }
        }
    }
}
