/*
 * Holds the rows of an order query as a list of OrderResultCollectionVO, exposed through a
 * property with only a getter.
 */
using System.Collections.Generic;
using DirectsellProtocol.Zenvovel.VO.DirectsellResultCollectionVO.DirectsellTradeResultCollectionVO;

namespace DirectsellProtocol.Zenvovel.VO.DirectsellResultListVO.DirectsellTradeResultListVO
{
#region 委托查询返回结果集列表
    /// <summary>
    /// 委托查询返回结果
    /// </summary>
    public class OrderQueryResultListVO
    {
        /// <summary>
        /// 返回结果集列表
        /// </summary>
        private List<OrderResultCollectionVO> REC;
        /// <summary>
        ///获取返回结果集列表
        /// </summary>
        public List<OrderResultCollectionVO> ResultCollection
        {
            get
            {
                // Returns REC directly, so edits through it change the held list; nothing here
                // assigns it, so it may be null.
                return REC;
            }
        }
    }

#endregion 委托查询返回结果集列表
    
}
