/*
 * Wraps the delivery query rows in a read-only list property. SaleDeliveryQueryResponseVO walks
 * ResultCollection by index when it builds its text.
 */
using System.Collections.Generic;
using UtilCommon;

namespace BillProtocol.Zenvovel.VO.SaleResultListVO
{
    /// <summary>
    ///交收配送查询 Collection-VO集合
    /// </summary>
    public class SaleDeliveryQueryResultListVO
    {
        #region 属性
        /// <summary>
        /// Starts as null. The getter returns the live list rather than a copy, so changes made
        /// through it show up here.
        /// </summary>
        private List<Zenvovel.VO.SaleResultCollectionVO.SaleDeliveryQueryResultCollectionVO> REC;

        /// <summary>
        ///交收配送查询 Collection-VO集合
        /// </summary>
        public List<Zenvovel.VO.SaleResultCollectionVO.SaleDeliveryQueryResultCollectionVO> ResultCollection
        {
            get
            {
                return REC;
            }
        }
        #endregion 属性
    }
}
