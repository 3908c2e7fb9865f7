/*
 * Holds one row of a reissue trade query result as raw strings, with typed getters that parse on
 * each read. TN, AI and IPI become Int64 ids, BS becomes an Int16 flag, and P, IC and F become
 * Doubles. ToString writes the raw text back as tags, starting with the commodity fields.
 */
using System;
using System.Text;
using UtilCommon;

namespace IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueOperateResultCollectionVO
{
    public class ReissueTradeQueryResultCollectionVO
    {
        //Attribute.
        private String TN = String.Empty;
        /// <summary>
        /// PurchaseID below is read from AI, not from a field named PI.
        /// </summary>
        private String AI = String.Empty;
        private String IPI = String.Empty;
        private String COI = String.Empty;
        private String CN = String.Empty;
        private String SD = String.Empty;
        private String ED = String.Empty;
        private String BS = String.Empty;
        private String P = String.Empty;
        /// <summary>
        /// Q holds the trade quantity that TradeQuantity returns, and P holds the price that
        /// TradePrice returns.
        /// </summary>
        private String Q = String.Empty;
        private String IC = String.Empty;
        private String F = String.Empty;
        private String TI = String.Empty;

        //Attribute_GET.
        public Int64 TradeNo
        {
            get { return ConvertType.StrToLong(TN); }
        }

        public Int64 PurchaseID
        {
            get { return ConvertType.StrToLong(AI); }
        }

        public Int64 IssuePlanID
        {
            get { return ConvertType.StrToLong(IPI); }
        }

        public String CommodityID
        {
            get { return COI; }
        }

        public String CommodityName
        {
            get { return CN; }
        }

        public String StartDate
        {
            get { return SD; }
        }
        
        public String EndDate
        {
            get { return ED; }
        }

        public Int16 BSFlag
        {
            get { return ConvertType.StrToShort(BS); }
        }

        public Double TradePrice
        {
            get { return ConvertType.StrToDouble(P); }
        }

        public Int64 TradeQuantity
        {
            get { return ConvertType.StrToLong(Q); }
        }

        /// <summary>
        /// Payment is parsed from IC, the only field it reads; no value here is computed from price
        /// times quantity.
        /// </summary>
        public Double Payment
        {
            get { return ConvertType.StrToDouble(IC); }
        }

        public Double Fee
        {
            get { return ConvertType.StrToDouble(F); }
        }

        public String TradeTime
        {
            get { return TI; }
        }

        /// <summary>
        /// The tag order is COI and CN first, then TN and AI, then the dates before IPI, so it does
        /// not follow the field order.
        /// </summary>
        public override string ToString()
        {
            StringBuilder st = new StringBuilder();

            st.Append("<COI>" + COI + "</COI>");
            st.Append("<CN>" + CN + "</CN>");
            st.Append("<TN>" + TN + "</TN>");
            st.Append("<AI>" + AI + "</AI>");
            st.Append("<SD>" + SD + "</SD>");
            st.Append("<ED>" + ED + "</ED>");
            st.Append("<IPI>" + IPI + "</IPI>");
            st.Append("<BS>" + BS + "</BS>");
            st.Append("<P>" + P + "</P>");
            st.Append("<Q>" + Q + "</Q>");
            st.Append("<IC>" + IC + "</IC>");
            st.Append("<F>" + F + "</F>");
            st.Append("<TI>" + TI + "</TI>");

            return st.ToString();
        }
    }
}
