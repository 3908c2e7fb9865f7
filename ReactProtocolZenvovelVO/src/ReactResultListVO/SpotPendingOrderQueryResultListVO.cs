/*
 * Gives read-only access to the spot pending order records kept in REC; the property hands out the
 * same list object on each call, or null before any is set.
 */
using System.Collections.Generic;
using ReactProtocol.Zenvovel.VO.ReactResultCollectionVO;

namespace ReactProtocol.Zenvovel.VO.ReactResultListVO
{
    /// <summary>
    /// 现货即期挂单查询结果列表
    /// </summary>
    public class SpotPendingOrderQueryResultListVO
    {
        private List<SpotPendingOrderCollectionVO> REC;

        /// <summary>
        /// 现货即期挂单列表
        /// </summary>
        public List<SpotPendingOrderCollectionVO> SpotPendingOrderInfoList
        {
            get { return this.REC; }
        }
    }
}
