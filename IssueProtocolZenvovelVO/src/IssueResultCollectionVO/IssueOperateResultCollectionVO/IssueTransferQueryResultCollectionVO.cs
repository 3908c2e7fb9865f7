/*
 * Holds one record returned by a transfer query, keeping every field as the raw string received
 * and converting on read. Identifier, name, unit and time fields come back as strings. Quantities
 * are converted to long, the status to short and the fees to double, each through
 * UtilCommon.ConvertType every time the property is read. All fields start as empty strings, and
 * the class has no setters, so values are only read, never changed. ToString prints the raw
 * strings inside tags for test output.
 */
using System.Text;

namespace IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueOperateResultCollectionVO
{
    /// <summary>
    /// 承兑转让查询结果集
    /// </summary>
    public class IssueTransferQueryResultCollectionVO
    {
        /// <summary>
        /// 承兑转让申请ID
        /// </summary>
        private string TAI = string.Empty;
        /// <summary>
        /// 商品ID
        /// </summary>
        private string COI = string.Empty;
        /// <summary>
        /// 名称
        /// </summary>
        private string CON = string.Empty;
        /// <summary>
        /// 承兑数量
        /// </summary>
        private string TQ = string.Empty;
        /// <summary>
        /// 确认数量
        /// </summary>
        private string AQ = string.Empty;
        /// <summary>
        /// 计量单位
        /// </summary>
        private string U = string.Empty;
        /// <summary>
        /// 承兑转让单状态-2-已取消，5-已完成
        /// </summary>
        private string STA = string.Empty;
        /// <summary>
        /// Backs AcceptID; like every field here it starts as an empty string and is returned
        /// unchanged.
        /// </summary>
        private string ABI = string.Empty;
        /// <summary>
        /// 承兑转让费
        /// </summary>
        private string TF = string.Empty;
        /// <summary>
        /// 保险费
        /// </summary>
        private string IF = string.Empty;
        /// <summary>
        /// 仓储费
        /// </summary>
        private string SF = string.Empty;
        /// <summary>
        /// 托管费
        /// </summary>
        private string TTF = string.Empty;
        /// <summary>
        /// 创建时间
        /// </summary>
        private string CT = string.Empty;
        /// <summary>
        /// 最后修改时间
        /// </summary>
        private string UT = string.Empty;

        /// <summary>
        /// 承兑转让申请ID
        /// </summary>
        public long TransferApplyID
        {
            // Parsed on each read and never cached, so two reads convert the same text twice; a
            // stored "123" reads as 123.
            get { return UtilCommon.ConvertType.StrToLong(TAI); }
        }

        /// <summary>
        /// 商品ID
        /// </summary>
        public string CommodityID
        {
            // Commodity ID stays text, with no conversion.
            get { return COI; }
        }

        /// <summary>
        /// 名称
        /// </summary>
        public string CommodityName
        {
            get { return CON; }
        }

        /// <summary>
        /// 承兑数量
        /// </summary>
        public long Quantity
        {
            // Quantity and confirmed quantity are both parsed from text to long on each read, e.g.
            // "500" becomes 500.
            get { return UtilCommon.ConvertType.StrToLong(TQ); }
        }

        /// <summary>
        /// 确认数量
        /// </summary>
        public long ApplyQty
        {
            get { return UtilCommon.ConvertType.StrToLong(AQ); }
        }

        /// <summary>
        /// 计量单位
        /// </summary>
        public string Unit
        {
            // The unit is returned as the raw string received.
            get { return U; }
        }

        /// <summary>
        /// 承兑转让单状态-2-已取消，5-已完成
        /// </summary>
        public short Status
        {
            // The status text is converted to a short through StrToShort, so a stored "5" reads as
            // 5.
            get { return UtilCommon.ConvertType.StrToShort(STA); }
        }

        public string AcceptID
        {
            // Returns ABI's raw text without conversion.
            get { return ABI; }
        }

        /// <summary>
        /// 承兑转让费
        /// </summary>
        public double TransferFee
        {
            // Each fee is parsed from text to double on every read; a stored "12.50" reads as
            // 12.5.
            get { return UtilCommon.ConvertType.StrToDouble(TF); }
        }

        /// <summary>
        /// 保险费
        /// </summary>
        public double InsuranceFee
        {
            // Converted with StrToDouble just like the transfer fee.
            get { return UtilCommon.ConvertType.StrToDouble(IF); }
        }

        /// <summary>
        /// 仓储费
        /// </summary>
        public double StorageFee
        {
            // The same text-to-double conversion as the other fees.
            get { return UtilCommon.ConvertType.StrToDouble(SF); }
        }

        /// <summary>
        /// 托管费
        /// </summary>
        public double TrusteeFee
        {
            // Also parsed to double on each read.
            get { return UtilCommon.ConvertType.StrToDouble(TTF); }
        }

        /// <summary>
        /// 创建时间
        /// </summary>
        public string CreateTime
        {
            // Creation time is returned as text, with no date parsing.
            get { return CT; }
        }

        /// <summary>
        /// 最后修改时间
        /// </summary>
        public string UpdateTime
        {
            // The update time is returned unparsed, as text.
            get { return UT; }
        }

        /// <summary>
        /// Prints the raw strings, not the converted values, so a quantity of "0500" prints as
        /// &lt;TQ&gt;0500&lt;/TQ&gt; even though Quantity reads 500.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            // The printout starts with commodity ID and name, before the transfer-apply ID, which
            // is not the declaration order.
            sb.Append("<COI>" + COI + "</COI>");
            sb.Append("<CON>" + CON + "</CON>");
            sb.Append("<TAI>" + TAI + "</TAI>");
            sb.Append("<TQ>" + TQ + "</TQ>");
            sb.Append("<AQ>" + AQ + "</AQ>");
            sb.Append("<U>" + U + "</U>");
            sb.Append("<STA>" + STA + "</STA>");
            sb.Append("<TF>" + TF + "</TF>");
            sb.Append("<IF>" + IF + "</IF>");
            sb.Append("<SF>" + SF + "</SF>");
            sb.Append("<TTF>" + TTF + "</TTF>");
            sb.Append("<CT>" + CT + "</CT>");
            sb.Append("<UT>" + UT + "</UT>");

            return sb.ToString();
        }
    }
}
