/*
 * Holds the rows of a trade market-data query as a list of CommDataResultCollectionVO, exposed
 * through a property with only a getter.
 */
using System.Collections.Generic;
using DirectsellProtocol.Zenvovel.VO.DirectsellResultCollectionVO.DirectsellTradeResultCollectionVO;
using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace DirectsellProtocol.Zenvovel.VO.DirectsellResultListVO.DirectsellTradeResultListVO
{
#region 交易行情查询返回结果集列表
    /// <summary>
    /// 交易行情查询返回结果
    /// </summary>
    public class CommDataQueryResultListVO
    {
        /// <summary>
        /// 返回结果集列表
        /// </summary>
        private List<CommDataResultCollectionVO> REC;
        /// <summary>
        ///获取返回结果集列表
        /// </summary>
        public List<CommDataResultCollectionVO> ResultCollection
        {
            get
            {
                // Returns the same reference on each call, not a copy; REC has no assignment in
                // this class, so it is null unless set from outside.
                return REC;
            }
        }
    }

#endregion 交易行情查询返回结果集列表

}
