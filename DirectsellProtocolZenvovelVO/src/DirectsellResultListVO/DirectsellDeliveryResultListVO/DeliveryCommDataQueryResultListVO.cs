/*
 * Holds the rows of a delivery market-data query as a list of DeliveryCommDataResultCollectionVO,
 * exposed through a get-only property.
 */
using System.Collections.Generic;
using DirectsellProtocol.Zenvovel.VO.DirectsellResultCollectionVO.DirectsellDeliveryResultCollectionVO;

namespace DirectsellProtocol.Zenvovel.VO.DirectsellResultListVO.DirectsellDeliveryResultListVO
{
#region 交易行情查询返回结果集列表
    /// <summary>
    /// 交易行情查询返回结果
    /// </summary>
    public class DeliveryCommDataQueryResultListVO
    {
        /// <summary>
        /// 返回结果集列表
        /// </summary>
        private List<DeliveryCommDataResultCollectionVO> REC;
        /// <summary>
        ///获取返回结果集列表
        /// </summary>
        public List<DeliveryCommDataResultCollectionVO> ResultCollection
        {
            get
            {
                // The stored reference is returned as is, so callers share the list; this class
                // never assigns REC, so it may be null.
                return REC;
            }
        }
    }
#endregion 交易行情查询返回结果集列表

}
