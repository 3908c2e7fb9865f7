/*
 * One row of a list of bills for which delivery can be applied. Four string fields back read-only
 * properties. Only Quantity converts its field, parsing the text as a double on each read.
 * ToString writes the four fields back as elements in the order BI, CQ, UT, CT.
 */
using System;
using System.Text;
using UtilCommon;

namespace IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueOperateResultCollectionVO
{
    /// <summary>
    /// 可申请交收的代码信息列表
    /// </summary>
    public class IssueTrustBillQueryResultCollectionVO
    {
        /// <summary>
        /// 仓单编号
        /// </summary>
        public string BillID
        {
            get { return BI; }
        }
        /// <summary>
        /// 品种产量
        /// </summary>
        public double Quantity
        {
            // "12.5" in CQ reads as 12.5 through ConvertType.StrToDouble, and the stored text is
            // left unchanged.
            get { return ConvertType.StrToDouble(CQ); }
        }
        /// <summary>
        /// 品种单位
        /// </summary>
        public string Unit
        {
            get { return UT; }
        }
        /// <summary>
        /// 交收日期
        /// </summary>
        public string CreateTime
        {
            // Returned as the raw text held in CT, with no date parsing.
            get { return CT; }
        }
        public override string ToString()
        {
            StringBuilder sbTemp = new StringBuilder();
            sbTemp.Append(@"<BI>" + BI + "</BI>");
            sbTemp.Append(@"<CQ>" + CQ + "</CQ>");
            sbTemp.Append(@"<UT>" + UT + "</UT>");
            sbTemp.Append(@"<CT>" + CT + "</CT>");
            return sbTemp.ToString();
        }

        #region  字段声明

        /// <summary>
        /// Empty by default, so a row with no data prints four empty elements.
        /// </summary>
        private string BI = String.Empty;
        private string CQ = String.Empty;
        private string UT = String.Empty;
        private string CT = String.Empty;
        #endregion
    }
}
