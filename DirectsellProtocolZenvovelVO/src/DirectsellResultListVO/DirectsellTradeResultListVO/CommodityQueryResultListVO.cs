/*
 * Holds the rows of a commodity query as a list of CommodityResultCollectionVO, exposed through a
 * get-only property.
 */
using System.Collections.Generic;
using DirectsellProtocol.Zenvovel.VO.DirectsellResultCollectionVO.DirectsellTradeResultCollectionVO;

namespace DirectsellProtocol.Zenvovel.VO.DirectsellResultListVO.DirectsellTradeResultListVO
{
#region 品种查询返回结果集列表
    /// <summary>
    /// 品种查询返回结果
    /// </summary>
    public class CommodityQueryResultListVO
    {
        /// <summary>
        /// 返回结果集列表
        /// </summary>
        private List<CommodityResultCollectionVO> REC;
        /// <summary>
        ///获取返回结果集列表
        /// </summary>
        public List<CommodityResultCollectionVO> ResultCollection
        {
            get
            {
                // Gives out the held reference, so callers share the list; since this class never
                // assigns REC, it may be null.
                return REC;
            }
        }
    }

#endregion 品种查询返回结果集列表

}
