/*
 * Holds one specified-allotment trade row as private strings behind read-only typed properties,
 * and renders it as tag-wrapped text for logging. No member here assigns the fields after their
 * initializers. Identifiers and dates pass through as text, while counts become long values and
 * money becomes double values through UtilCommon.ConvertType.
 */
namespace SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleOperateResultCollectionVO
{
    /// <summary>
    /// One row of a specified allotment trade reply. Fields hold raw text, and numeric properties
    /// parse it on each read.
    /// </summary>
    public class SaleSpecassignTradeQueryResultCollectionVO
    {
        /// <summary>
        /// Every field starts empty, so a value that never arrives reads as whatever ConvertType
        /// returns for empty text.
        /// </summary>
        private string TN = System.String.Empty;

        /// <summary>
        /// TN, AID and SAI are read as long values through StrToLong; their text is written out
        /// unchanged.
        /// </summary>
        public long TradeNo
        {
            get { return UtilCommon.ConvertType.StrToLong(TN); }
        }

        private string AID = System.String.Empty;

        public long AssignID
        {
            get { return UtilCommon.ConvertType.StrToLong(AID); }
        }

        private string SAI = System.String.Empty;

        public long SpecPlanID
        {
            get { return UtilCommon.ConvertType.StrToLong(SAI); }
        }

        private string COI = System.String.Empty;

        public string CommodityID
        {
            get { return COI; }
        }

        private string CON = System.String.Empty;

        public string CommodityName
        {
            get { return CON; }
        }

        private string SD = System.String.Empty;

        public string StartDate
        {
            get { return SD; }
        }

        private string ED = System.String.Empty;

        public string EndDate
        {
            get { return ED; }
        }

        private string TP = System.String.Empty;

        /// <summary>
        /// Price, payment and fee are read as doubles, while ToString keeps the exact received
        /// text.
        /// </summary>
        public double TradePrice
        {
            get { return UtilCommon.ConvertType.StrToDouble(TP); }
        }

        private string TQ = System.String.Empty;

        public long TradeQuantity
        {
            get { return UtilCommon.ConvertType.StrToLong(TQ); }
        }

        /// <summary>
        /// TI is returned unchanged as TradeTime, and ToString writes it under the tag TI, not
        /// under the property name.
        /// </summary>
        private string TI = System.String.Empty;

        public string TradeTime
        {
            get { return TI; }
        }

        /// <summary>
        /// PM is read back as Payment but written under the tag PM, so logs and properties use
        /// different names.
        /// </summary>
        private string PM = System.String.Empty;

        public double Payment
        {
            get { return UtilCommon.ConvertType.StrToDouble(PM); }
        }

        private string F = System.String.Empty;

        public double Fee
        {
            get { return UtilCommon.ConvertType.StrToDouble(F); }
        }

        /// <summary>
        /// 将返回结果集转换成字符串
        /// </summary>
        public override string ToString()
        {
            // Each call builds the text afresh from the current field values, with nothing cached
            // between calls.
            System.Text.StringBuilder sBuilder = new System.Text.StringBuilder();
            // The tags run COI, CON, AID, SAI and then TN, unlike the declaration order where TN
            // comes first; with all fields empty the text begins
            // <COI></COI><CON></CON><AID></AID>.
            sBuilder.Append("<COI>" + COI + "</COI>");
            sBuilder.Append("<CON>" + CON + "</CON>");
            sBuilder.Append("<AID>" + AID + "</AID>");
            sBuilder.Append("<SAI>" + SAI + "</SAI>");
            sBuilder.Append("<TN>" + TN + "</TN>");
            sBuilder.Append("<SD>" + SD + "</SD>");
            sBuilder.Append("<ED>" + ED + "</ED>");
            sBuilder.Append("<TP>" + TP + "</TP>");
            sBuilder.Append("<TQ>" + TQ + "</TQ>");
            sBuilder.Append("<TI>" + TI + "</TI>");
            sBuilder.Append("<PM>" + PM + "</PM>");
            sBuilder.Append("<F>" + F + "</F>");
            // The result holds all twelve fields, each wrapped in a tag named after its field.
            return sBuilder.ToString();
        }
    }
}
