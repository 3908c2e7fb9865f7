/*
 * Wraps one purchase-order query row whose fifteen values are kept as private strings that start
 * empty and are not written anywhere in this class. Each public property reads one field. It
 * either returns the text unchanged (codes, names, dates, times) or converts it through
 * ConvertType to Int64, Int16 or Double on every read, with no cached copy. ToString joins all
 * fifteen raw strings into tagged elements, so it shows the stored text rather than the converted
 * values.
 */
using System;
using System.Text;
using UtilCommon;

namespace SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleOperateResultCollectionVO
{
    public class SalePurchaseorderQueryResultCollectionVO
    {
        //Attribute.
        private String PI = String.Empty;
        private String COI = String.Empty;
        private String CON = String.Empty;
        private String SD = String.Empty;
        private String ED = String.Empty;
        private String OS = String.Empty;
        private String OP = String.Empty;
        private String OQ = String.Empty;
        private String TQ = String.Empty;
        private String FIP = String.Empty;
        private String FIF = String.Empty;
        private String IP = String.Empty;
        private String IF = String.Empty;
        private String OT = String.Empty;
        private String WT = String.Empty;

        //Attribute_GET.
        public Int64 PurchaseID
        {
            get { return ConvertType.StrToLong(PI); }
        }

        public String CommodityID
        {
            get { return COI; }
        }

        public String CommodityName
        {
            get { return CON; }
        }

        public String StartDate
        {
            get { return SD; }
        }

        public String EndDate
        {
            get { return ED; }
        }

        public Int16 Status
        {
            // Status comes from the OS field and is converted to Int16 by StrToShort.
            get { return ConvertType.StrToShort(OS); }
        }

        public Double OrderPrice
        {
            get { return ConvertType.StrToDouble(OP); }
        }

        public Int64 OrderQuantity
        {
            get { return ConvertType.StrToLong(OQ); }
        }

        public Int64 TradeQty
        {
            get { return ConvertType.StrToLong(TQ); }
        }

        public Double FrozenIssuePayment
        {
            get { return ConvertType.StrToDouble(FIP); }
        }

        public Double FrozenIssueFee
        {
            get { return ConvertType.StrToDouble(FIF); }
        }

        /// <summary>
        /// SalePayment and SaleFee read the IP and IF fields, so in ToString they appear under the
        /// tags IP and IF.
        /// </summary>
        public Double SalePayment
        {
            get { return ConvertType.StrToDouble(IP); }
        }

        public Double SaleFee
        {
            get { return ConvertType.StrToDouble(IF); }
        }

        /// <summary>
        /// OrderTime and WithdrawTime return their text unparsed, so the format is whatever the
        /// field holds.
        /// </summary>
        public String OrderTime
        {
            get { return OT; }
        }

        public String WithdrawTime
        {
            get { return WT; }
        }

        public override string ToString()
        {
            StringBuilder st = new StringBuilder();

            // The order here differs from the declaration order: COI and CON come first, then PI.
            // With COI "A" and PI "7", the output starts <COI>A</COI><CON></CON><PI>7</PI>.
            st.Append("<COI>" + COI + "</COI>");
            st.Append("<CON>" + CON + "</CON>");
            st.Append("<PI>" + PI + "</PI>");
            st.Append("<SD>" + SD + "</SD>");
            st.Append("<ED>" + ED + "</ED>");
            st.Append("<OS>" + OS + "</OS>");
            st.Append("<OP>" + OP + "</OP>");
            st.Append("<OQ>" + OQ + "</OQ>");
            st.Append("<TQ>" + TQ + "</TQ>");
            st.Append("<FIP>" + FIP + "</FIP>");
            st.Append("<FIF>" + FIF + "</FIF>");
            st.Append("<IP>" + IP + "</IP>");
            st.Append("<IF>" + IF + "</IF>");
            st.Append("<OT>" + OT + "</OT>");
            st.Append("<WT>" + WT + "</WT>");

            return st.ToString();
        }
    }
}
