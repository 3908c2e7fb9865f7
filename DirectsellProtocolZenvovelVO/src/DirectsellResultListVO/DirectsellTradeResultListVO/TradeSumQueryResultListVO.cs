/*
 * Holds the rows of a trade-volume query as a list of TradeSumResultCollectionVO, exposed through
 * a get-only property.
 */
using System.Collections.Generic;
using DirectsellProtocol.Zenvovel.VO.DirectsellResultCollectionVO.DirectsellTradeResultCollectionVO;

namespace DirectsellProtocol.Zenvovel.VO.DirectsellResultListVO.DirectsellTradeResultListVO
{
#region 成交量查询返回结果集列表
    /// <summary>
    /// 成交量查询返回结果
    /// </summary>
    public class TradeSumQueryResultListVO
    {
        /// <summary>
        /// 返回结果集列表
        /// </summary>
        private List<TradeSumResultCollectionVO> REC;
        /// <summary>
        ///获取返回结果集列表
        /// </summary>
        public List<TradeSumResultCollectionVO> ResultCollection
        {
            get
            {
                // Returns REC itself, so callers share the list; with no assignment in this class,
                // it may be null.
                return REC;
            }
        }
    }

#endregion 成交量查询返回结果集列表

}
