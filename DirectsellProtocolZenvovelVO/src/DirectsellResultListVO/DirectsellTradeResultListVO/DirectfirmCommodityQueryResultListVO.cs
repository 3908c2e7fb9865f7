/*
 * Holds the rows listing the commodities a spot-funds account may trade, as a
 * DirectfirmCommodityResultCollectionVO list exposed read-only.
 */
using System.Collections.Generic;
using DirectsellProtocol.Zenvovel.VO.DirectsellResultCollectionVO.DirectsellTradeResultCollectionVO;

namespace DirectsellProtocol.Zenvovel.VO.DirectsellResultListVO.DirectsellTradeResultListVO
{
#region 现货资金帐户可交易品种查询返回结果集列表
    /// <summary>
    /// 现货资金帐户可交易品种查询返回结果
    /// </summary>
    public class DirectfirmCommodityQueryResultListVO
    {
        /// <summary>
        /// 返回结果集列表
        /// </summary>
        private List<DirectfirmCommodityResultCollectionVO> REC;
        /// <summary>
        ///获取返回结果集列表
        /// </summary>
        public List<DirectfirmCommodityResultCollectionVO> ResultCollection
        {
            get
            {
                // Returns REC as stored, not copied; nothing in this class assigns it, so it reads
                // as null unless set from outside.
                return REC;
            }
        }
    }

#endregion 现货资金帐户可交易品种查询返回结果集列表

}
