/*
 * Holds the rows of a deal-detail query as a list of TradeDetailResultCollectionVO, exposed
 * through a get-only property.
 */
using System.Collections.Generic;
using DirectsellProtocol.Zenvovel.VO.DirectsellResultCollectionVO.DirectsellTradeResultCollectionVO;

namespace DirectsellProtocol.Zenvovel.VO.DirectsellResultListVO.DirectsellTradeResultListVO
{
#region 成交单查询返回结果集列表
    /// <summary>
    /// 成交单查询返回结果
    /// </summary>
    public class TradeDetailQueryResultListVO
    {
        /// <summary>
        /// 返回结果集列表
        /// </summary>
        private List<TradeDetailResultCollectionVO> REC;
        /// <summary>
        ///获取返回结果集列表
        /// </summary>
        public List<TradeDetailResultCollectionVO> ResultCollection
        {
            get
            {
                // Gives out REC as held, sharing one instance with callers; no code in this class
                // assigns it, so it may be null.
                return REC;
            }
        }
    }

#endregion 成交单查询返回结果集列表

}
