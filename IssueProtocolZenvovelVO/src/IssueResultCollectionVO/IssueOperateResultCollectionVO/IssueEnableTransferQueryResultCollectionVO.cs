/*
 * One row of the transferable issue quantity result: a commodity code and a quantity, both kept as
 * strings. TransferQty parses the quantity on each read, and ToString writes both fields back as
 * elements.
 */
using System;
using System.Text;
using UtilCommon;

namespace IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueOperateResultCollectionVO
{
    /// <summary>
    /// 可转让发行量集合VO
    /// </summary>
    public class IssueEnableTransferQueryResultCollectionVO
    {
        /// <summary>
        /// 品种编号
        /// </summary>
        public string CommodityID
        {
            get { return COI; }
        }

        /// <summary>
        /// 可转让发行量
        /// </summary>
        public long TransferQty
        {
            // Parsed on every read from TQ through ConvertType.StrToLong; for example, "300" gives
            // 300.
            get { return ConvertType.StrToLong(TQ); }
        } 

        public override string ToString()
        {
            StringBuilder sbTemp = new StringBuilder();

            sbTemp.Append(@"<COI>" + COI + "</COI>");
            sbTemp.Append(@"<TQ>" + TQ + "</TQ>");
           
            return sbTemp.ToString();
        }
        #region  字段声明
        /// <summary>
        /// Both start empty, so a fresh row prints "&lt;COI&gt;&lt;/COI&gt;&lt;TQ&gt;&lt;/TQ&gt;".
        /// </summary>
        private string COI = String.Empty;
        private string TQ = String.Empty;
        #endregion
    }
}
