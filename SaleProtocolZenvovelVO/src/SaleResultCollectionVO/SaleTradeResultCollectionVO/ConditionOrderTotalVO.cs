/*
 * Holds two totals as raw strings and parses them to long on each read. Unlike the other value
 * objects, its fields have no initializer, so they start null.
 */
using UtilCommon;

namespace SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleTradeResultCollectionVO
{
    public class ConditionOrderTotalVO
    {
        #region 我的条件单交割汇总
        private string TOTALNUM;
        private string TOTALQTY;
        #endregion

        #region

        /// <summary>
        /// 数量
        /// </summary>
        public long TotalNum
        {
            get { return ConvertType.StrToLong(TOTALNUM); }
        }
        /// <summary>
        /// 条件单冻结量
        /// </summary>
        public long TotalQty
        {
            get { return ConvertType.StrToLong(TOTALQTY); }
        }
        #endregion
    }
}
