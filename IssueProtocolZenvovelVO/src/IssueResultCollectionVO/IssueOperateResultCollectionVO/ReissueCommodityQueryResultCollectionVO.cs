/*
 * One row of the reissue commodity query result, holding ten string fields. The text properties
 * return their field as is. The numeric ones (plan number, price and quantities) parse their field
 * on each read through ConvertType.StrToLong or StrToDouble. ToString writes all ten fields back
 * as elements.
 */
using System;
using System.Text;
using UtilCommon;

namespace IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueOperateResultCollectionVO
{
    /// <summary>
    /// 重发品种查询返回结果集
    /// </summary>
    public class ReissueCommodityQueryResultCollectionVO
    {
        /// <summary>
        /// 发行计划编号
        /// </summary>
        public long IssuePlanID
        {
            // Parsed from IPI on each read; "1001" yields 1001. Nothing is cached, so repeated
            // reads parse again.
            get { return ConvertType.StrToLong(IPI); }
        } 
        /// <summary>
        /// 品种编号
        /// </summary>
        public string CommodityID
        {
            get { return COI; }
        }
        /// <summary>
        /// 品种名称
        /// </summary>
        public string CommodityName
        {
            get { return CON; }
        }
        /// <summary>
        /// 发行价
        /// </summary>
        public double IssuePrice
        {
            // The only double in the row: "8.50" in IP reads as 8.5.
            get { return ConvertType.StrToDouble(IP); }
        }
        /// <summary>
        /// 发行量
        /// </summary>
        public long IssueQty
        {
            get { return ConvertType.StrToLong(IQ); }
        }
        /// <summary>
        /// 最大重发委托量
        /// </summary>
        public long MaxPurchaseQty
        {
            // MaxPurchaseQty, MinPurchaseQty and MinPurchaseChangeQty each parse their own field
            // (MAPQ, MIPQ, MIPCQ) the same way.
            get { return ConvertType.StrToLong(MAPQ); }
        }
        /// <summary>
        /// 订货最小量
        /// </summary>
        public long MinPurchaseQty
        {
            get { return ConvertType.StrToLong(MIPQ); }
        }
        /// <summary>
        /// 订货变动量
        /// </summary>
        public long MinPurchaseChangeQty
        {
            get { return ConvertType.StrToLong(MIPCQ); }
        }
        /// <summary>
        /// 发行开始时间
        /// </summary>
        public string IssueStartDate
        {
            // IssueStartDate and IssueEndDate return ISD and IED untouched, without any date
            // parsing.
            get { return ISD; }
        }
        /// <summary>
        /// 发行结束时间
        /// </summary>
        public string IssueEndDate
        {
            get { return IED; }
        }
        /// <summary>
        /// Element order differs from field order, because COI and CON come before IPI. A row with
        /// COI "A1", CON "X" and IPI "7" starts
        /// "&lt;COI&gt;A1&lt;/COI&gt;&lt;CON&gt;X&lt;/CON&gt;&lt;IPI&gt;7&lt;/IPI&gt;", followed by
        /// IP, IQ, MAPQ, MIPQ, MIPCQ, ISD and IED.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sbTemp = new StringBuilder();
            sbTemp.Append(@"<COI>" + COI + "</COI>");
            sbTemp.Append(@"<CON>" + CON + "</CON>");
            sbTemp.Append(@"<IPI>" + IPI + "</IPI>");
            sbTemp.Append(@"<IP>" + IP + "</IP>");
            sbTemp.Append(@"<IQ>" + IQ + "</IQ>");
            sbTemp.Append(@"<MAPQ>" + MAPQ + "</MAPQ>");
            sbTemp.Append(@"<MIPQ>" + MIPQ + "</MIPQ>");
            sbTemp.Append(@"<MIPCQ>" + MIPCQ + "</MIPCQ>");
            sbTemp.Append(@"<ISD>" + ISD + "</ISD>");
            sbTemp.Append(@"<IED>" + IED + "</IED>");

            return sbTemp.ToString();
        }

        #region  字段声明
        /// <summary>
        /// All ten fields start empty, so any unset field prints as an empty element.
        /// </summary>
        private string IPI = String.Empty;
        private string COI = String.Empty;
        private string CON = String.Empty;
        private string IP = String.Empty;
        private string IQ = String.Empty;
        private string MAPQ = String.Empty;
        private string MIPQ = String.Empty;
        private string MIPCQ = String.Empty;
        private string ISD = String.Empty;
        private string IED = String.Empty;
        #endregion
    }
}
