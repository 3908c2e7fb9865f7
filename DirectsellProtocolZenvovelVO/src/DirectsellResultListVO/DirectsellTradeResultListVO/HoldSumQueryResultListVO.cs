/*
 * Holds the rows of a holding-quantity query as a list of HoldSumResultCollectionVO, exposed
 * through a get-only property.
 */
using System.Collections.Generic;
using DirectsellProtocol.Zenvovel.VO.DirectsellResultCollectionVO.DirectsellTradeResultCollectionVO;

namespace DirectsellProtocol.Zenvovel.VO.DirectsellResultListVO.DirectsellTradeResultListVO
{
#region 持仓量查询返回结果集列表
    /// <summary>
    /// 持仓量查询返回结果
    /// </summary>
    public class HoldSumQueryResultListVO
    {
        /// <summary>
        /// 返回结果集列表
        /// </summary>
        private List<HoldSumResultCollectionVO> REC;
        /// <summary>
        ///获取返回结果集列表
        /// </summary>
        public List<HoldSumResultCollectionVO> ResultCollection
        {
            get
            {
                // Hands back the stored reference without copying; with no assignment here, it is
                // null unless set from outside.
                return REC;
            }
        }
    }

#endregion 持仓量查询返回结果集列表

}
