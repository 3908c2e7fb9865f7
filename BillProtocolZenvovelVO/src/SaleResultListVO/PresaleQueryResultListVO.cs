/*
 * Wraps the rows of a presale query reply in a read-only list property. PresaleQueryResponseVO
 * walks ResultCollection to print each row.
 */
using System.Collections.Generic;
using UtilCommon;

namespace BillProtocol.Zenvovel.VO.SaleResultListVO
{
    /// <summary>
    ///预售申请查询 Collection-VO集合
    /// </summary>
    public class PresaleQueryResultListVO
    {
        #region 属性
        /// <summary>
        /// Starts as null. The getter hands out the list itself, so callers can add or remove rows
        /// in it.
        /// </summary>
        private List<Zenvovel.VO.SaleResultCollectionVO.PresaleCollectionVO> REC;

        /// <summary>
        /// 预售申请查询 Collection-VO集合
        /// </summary>
        public List<Zenvovel.VO.SaleResultCollectionVO.PresaleCollectionVO> ResultCollection
        {
            get
            {
                return REC;
            }
        }
        #endregion 属性
    }
}
