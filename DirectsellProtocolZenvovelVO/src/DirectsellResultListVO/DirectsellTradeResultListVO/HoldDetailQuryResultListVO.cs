/*
 * Holds the rows of a holding-detail query as a list of HoldDetailResultCollectionVO, exposed
 * through a get-only property.
 */
using System.Collections.Generic;
using DirectsellProtocol.Zenvovel.VO.DirectsellResultCollectionVO.DirectsellTradeResultCollectionVO;

namespace DirectsellProtocol.Zenvovel.VO.DirectsellResultListVO.DirectsellTradeResultListVO
{
#region 持仓单查询返回结果集列表
    /// <summary>
    /// 持仓单查询返回结果
    /// </summary>
    public class HoldDetailQuryResultListVO
    {
        /// <summary>
        /// 返回结果集列表
        /// </summary>
        private List<HoldDetailResultCollectionVO> REC;
        /// <summary>
        ///获取返回结果集列表
        /// </summary>
        public List<HoldDetailResultCollectionVO> ResultCollection
        {
            get
            {
                // Returns the list reference itself; REC is never assigned in this class, so
                // callers may receive null.
                return REC;
            }
        }
    }

#endregion 持仓单查询返回结果集列表

}
