/*
 * Holds the rows of a saleable spot-goods query as a list of SellCommodityResultCollectionVO, each
 * row parsing its own text fields on read.
 */
using System.Collections.Generic;
using DirectsellProtocol.Zenvovel.VO.DirectsellResultCollectionVO.DirectsellTradeResultCollectionVO;

namespace DirectsellProtocol.Zenvovel.VO.DirectsellResultListVO.DirectsellTradeResultListVO
{
#region 可卖现货查询返回结果集列表
    /// <summary>
    /// 可卖现货查询返回结果
    /// </summary>
    public class SellCommodityQueryResultListVO
    {
        /// <summary>
        /// 返回结果集列表
        /// </summary>
        private List<SellCommodityResultCollectionVO> REC;
        /// <summary>
        ///获取返回结果集列表
        /// </summary>
        public List<SellCommodityResultCollectionVO> ResultCollection
        {
            get 
            {
                // Returns the held list reference, not a copy; this class never assigns REC, so it
                // is null unless set from outside.
                return REC; 
            }
        }
    }

#endregion 可卖现货查询返回结果集列表

}
