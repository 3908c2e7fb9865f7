/*
 * Holds the rows of an available warehouse-receipt total query as a list of
 * GageBillQtyResultCollectionVO, exposed through a get-only property.
 */
using System.Collections.Generic;
using DirectsellProtocol.Zenvovel.VO.DirectsellResultCollectionVO.DirectsellDeliveryResultCollectionVO;

namespace DirectsellProtocol.Zenvovel.VO.DirectsellResultListVO.DirectsellDeliveryResultListVO
{
#region 可用仓单总量查询返回结果集列表
    /// <summary>
    /// 可用仓单总量查询返回结果
    /// </summary>
    public class GageBillQtyQueryResultListVO
    {
        /// <summary>
        /// 返回结果集列表
        /// </summary>
        private List<GageBillQtyResultCollectionVO> REC;
        /// <summary>
        ///获取返回结果集列表
        /// </summary>
        public List<GageBillQtyResultCollectionVO> ResultCollection
        {
            get
            {
                // Returns the stored list reference, not a copy; REC is never assigned in this
                // class, so it is null unless set from outside.
                return REC;
            }
        }
    }
#endregion 可用仓单总量查询返回结果集列表

}
