/*
 * Holds one row of the IssueTrustapplyQuery reply in eighteen private string fields, each surfaced
 * through a property. ApplyID and WarehouseName can also be written; every other property is
 * read-only. The numeric properties convert their stored text on each read via
 * UtilCommon.ConvertType: quantities become long, fees and price become double, and status values
 * become short. ToString emits all eighteen stored strings as tags, not the converted values.
 */
namespace IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueOperateResultCollectionVO
{
    public class IssueTrustapplyQueryResultCollectionVO
    {
        /// <summary>
        /// ApplyID is one of only two writable properties. Changing it changes the &lt;AI&gt;
        /// element that ToString prints.
        /// </summary>
        private string AI = System.String.Empty;

        public string ApplyID
        {
            get { return AI; }
            set { AI = value; }
        }

        private string COI = System.String.Empty;

        public string CommodityID
        {
            get { return COI; }
        }

        private string AQ = System.String.Empty;

        public long ApplyQty
        {
            get { return UtilCommon.ConvertType.StrToLong(AQ); }
        }

        /// <summary>
        /// ActualCheckedQty reads TQ, so the property name and the tag name differ. Trace this
        /// value by the TQ tag.
        /// </summary>
        private string TQ = System.String.Empty;

        public long ActualCheckedQty
        {
            get { return UtilCommon.ConvertType.StrToLong(TQ); }
        }

        private string TSD = System.String.Empty;

        public string TrustStartDate
        {
            get { return TSD; }
        }

        private string TED = System.String.Empty;

        public string TrustEndDate
        {
            get { return TED; }
        }

        private string TF = System.String.Empty;

        public double TrustFee
        {
            get { return UtilCommon.ConvertType.StrToDouble(TF); }
        }

        private string ODF = System.String.Empty;

        public double OverdueFee
        {
            get { return UtilCommon.ConvertType.StrToDouble(ODF); }
        }

        /// <summary>
        /// Status, BackPaymentStatus and TrustFeePayStatus all come back as short through
        /// StrToShort. The codes are returned as plain numbers, and this class gives no mapping for
        /// them.
        /// </summary>
        private string AS = System.String.Empty;

        public short Status
        {
            get { return UtilCommon.ConvertType.StrToShort(AS); }
        }

        private string WHI = System.String.Empty;

        public string WareHouseID
        {
            get { return WHI; }
        }

        private string WHN = System.String.Empty;

        /// <summary>
        /// The setter lets a caller fill in the warehouse name after the row exists. ToString
        /// prints whatever was last stored, inside &lt;WHN&gt;.
        /// </summary>
        public string WarehouseName
        {
            get { return WHN; }
            set { WHN = value; }
        }

        private string CT = System.String.Empty;

        /// <summary>
        /// CreateTime, AuditDate, TrustStartDate, TrustEndDate and TrustFeePayDate all return raw
        /// text, and no date parsing happens in this class.
        /// </summary>
        public string CreateTime
        {
            get { return CT; }
        }

        private string AD = System.String.Empty;

        public string AuditDate
        {
            get { return AD; }
        }

        private string TP = System.String.Empty;

        public double TrustPrice
        {
            get { return UtilCommon.ConvertType.StrToDouble(TP); }
        }

        private string PQ = System.String.Empty;

        public long PurchaseQty
        {
            get { return UtilCommon.ConvertType.StrToLong(PQ); }
        }

        private string BPS = System.String.Empty;

        public short BackPaymentStatus
        {
            get { return UtilCommon.ConvertType.StrToShort(BPS); }
        }

        private string TFPD = System.String.Empty;

        public string TrustFeePayDate
        {
            get { return TFPD; }
        }

        private string TFPS = System.String.Empty;

        public short TrustFeePayStatus
        {
            get { return UtilCommon.ConvertType.StrToShort(TFPS); }
        }

        public override string ToString()
        {
            // Elements come out as COI, AI, TSD, TED, TF, ODF, AQ, TQ, AS, WHI, WHN, AD, TP, PQ,
            // BPS, TFPD, TFPS, CT. Compared with the declaration order, COI moves to the front and
            // CT to the end. Unset fields print as empty elements such as <CT></CT>.
            System.Text.StringBuilder sBuilder = new System.Text.StringBuilder();
            sBuilder.Append("<COI>" + COI + "</COI>");
            sBuilder.Append("<AI>" + AI + "</AI>");
            sBuilder.Append("<TSD>" + TSD + "</TSD>");
            sBuilder.Append("<TED>" + TED + "</TED>");
            sBuilder.Append("<TF>" + TF + "</TF>");
            sBuilder.Append("<ODF>" + ODF + "</ODF>");
            sBuilder.Append("<AQ>" + AQ + "</AQ>");
            sBuilder.Append("<TQ>" + TQ + "</TQ>");
            sBuilder.Append("<AS>" + AS + "</AS>");
            sBuilder.Append("<WHI>" + WHI + "</WHI>");
            sBuilder.Append("<WHN>" + WHN + "</WHN>");
            sBuilder.Append("<AD>" + AD + "</AD>");
            sBuilder.Append("<TP>" + TP + "</TP>");
            sBuilder.Append("<PQ>" + PQ + "</PQ>");
            sBuilder.Append("<BPS>" + BPS + "</BPS>");
            sBuilder.Append("<TFPD>" + TFPD + "</TFPD>");
            sBuilder.Append("<TFPS>" + TFPS + "</TFPS>");
            sBuilder.Append("<CT>" + CT + "</CT>");
            return sBuilder.ToString();
        }
    }
}
