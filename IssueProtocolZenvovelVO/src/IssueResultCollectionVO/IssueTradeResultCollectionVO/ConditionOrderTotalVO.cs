/*
 * Holds two totals for condition orders, a count and a quantity, both stored as text and converted
 * to Int64 by ConvertType.StrToLong on each read.
 */
using System;
using UtilCommon;

namespace IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueTradeResultCollectionVO
{
    public class ConditionOrderTotalVO
    {
        #region Attribute.
        /// <summary>
        /// These fields have no initializer and start as null, and the class has no ToString
        /// override.
        /// </summary>
        private String TOTALNUM;
        private String TOTALQTY;
        #endregion

        #region Attribute_GET.
        public Int64 TotalNum
        {
            get { return ConvertType.StrToLong(TOTALNUM); }
        }

        public Int64 TotalQty
        {
            get { return ConvertType.StrToLong(TOTALQTY); }
        }
        #endregion


    }
}
