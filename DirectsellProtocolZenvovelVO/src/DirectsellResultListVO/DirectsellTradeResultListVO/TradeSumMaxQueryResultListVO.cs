/*
 * Holds the rows of a trade-total query as a list of TradeSumMaxResultCollectionVO, whose getters
 * parse their stored text on each read.
 */
using System.Collections.Generic;
using DirectsellProtocol.Zenvovel.VO.DirectsellResultCollectionVO.DirectsellTradeResultCollectionVO;

namespace DirectsellProtocol.Zenvovel.VO.DirectsellResultListVO.DirectsellTradeResultListVO
{
#region 可卖交易总量查询返回结果集列表
    /// <summary>
    /// 可卖交易总量查询返回结果
    /// </summary>
    public class TradeSumMaxQueryResultListVO
    {

        /// <summary>
        /// 返回结果集列表
        /// </summary>
        private List<TradeSumMaxResultCollectionVO> REC;
        /// <summary>
        ///获取返回结果集列表
        /// </summary>
        public List<TradeSumMaxResultCollectionVO> ResultCollection
        {
            get
            {
                // Returns the stored reference rather than a copy; REC is never assigned in this
                // class, so it is null unless set from outside.
                return REC;
            }
        }
    }

#endregion 可卖交易总量查询返回结果集列表

}
