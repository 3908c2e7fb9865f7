/*
 * Carries the quote records of a commodity query as a list behind a property that reads and
 * replaces the REC field directly.
 */
using System.Collections.Generic;
using ReactProtocol.Zenvovel.VO.ReactResultCollectionVO;

namespace ReactProtocol.Zenvovel.VO.ReactResultListVO
{
    /// <summary>
    /// 商品行情查询结果列表，由 CommDataQueryResponseVO 从二进制应答中填写
    /// </summary>
    public class CommDataQueryResultListVO
    {
        private List<CommDataCollectionVO> REC;

        /// <summary>
        /// 商品行情数据列表
        /// </summary>
        public List<CommDataCollectionVO> CommDataList
        {
            get { return REC; }
            // Assigning replaces the reference only; no copy of the incoming list is taken.
            set { REC = value; }
        }
    }
}
