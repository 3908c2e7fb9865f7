/*
 * Collects the fields of an order request, keeping each one as text, and renders them as a tagged
 * string headed by the orders protocol name. Numeric properties such as price, quantity and the
 * short flags convert on every access. Their setters store value.ToString(), and their getters
 * parse the text back through ConvertType. GetResponseVO hands out an OrderSResponseVO for the
 * reply, and IsSafeCommunicateUrl returns true for every instance.
 */
using System;
using System.Text;
using UtilCommon;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using ReactProtocol.Zenvovel.VO.ReactResponseVO;

namespace ReactProtocol.Zenvovel.VO.ReactRequestVO
{
    public class OrderSRequestVO : RequestVO
    {
        /// <summary>
        /// Each backing field starts as null, so a property that is never set prints as an empty
        /// tag in ToString.
        /// </summary>
        private String U = null;// UserID
        private String BS = null;//BuySell
        private String COI = null;//COmmodityID
        private String OP = null;//OrderPrice
        private String OQ = null;//OrderQuantity
        private String OS = null;//OrderType
        private String D = null;//DotDiff
        private String CM = null;//CloseMode
        private String HN = null;//HoldNO
        private String OI = null;//TradeTargetID
        private String SI = null;//SessionID
        private String TI = null;//RandomKey
        private String PT = null;//IsPartTrade


        public override String ToString()
        {
            StringBuilder strVar = new StringBuilder();
            strVar.Append("##########" + protocolName + "##########\r\n");
            // Tags follow the fixed sequence U, SI, BS, COI, OP, OQ, OS, D, CM, HN, OI, TI, PT,
            // which moves SI up to second place. All thirteen fields are written whether they were
            // set or not.
            strVar.Append("<U>" + U + "</U>");
            strVar.Append("<SI>" + SI + "</SI>");
            strVar.Append("<BS>" + BS + "</BS>");
            strVar.Append("<COI>" + COI + "</COI>");
            strVar.Append("<OP>" + OP + "</OP>");
            strVar.Append("<OQ>" + OQ + "</OQ>");
            strVar.Append("<OS>" + OS + "</OS>");
            strVar.Append("<D>" + D + "</D>");
            strVar.Append("<CM>" + CM + "</CM>");
            strVar.Append("<HN>" + HN + "</HN>");
            strVar.Append("<OI>" + OI + "</OI>");
            strVar.Append("<TI>" + TI + "</TI>");
            strVar.Append("<PT>" + PT + "</PT>");
            return strVar.ToString();

        }

        public override ResponseVO GetResponseVO()
        {
            // Creates a new response object on each call, tying this request type to
            // OrderSResponseVO.
            return new OrderSResponseVO();
        }

        public override bool IsSafeCommunicateUrl()
        {
            return true;
        }
        protected override void SetProtocolName()
        {
            // Enum ToString gives the member name, so the header reads orders.
            this.protocolName = EProtocolName.orders.ToString();
        }

        public String UserID
        {
            get { return U; }
            set { this.U = value; }
        }

        public Int16 BuySell
        {
            get { return ConvertType.StrToShort(BS); }
            set { this.BS = value.ToString(); }
        }

        public String CommodityID
        {
            get { return COI; }
            set { this.COI = value; }
        }
        public Double OrderPrice
        {
            get { return ConvertType.StrToDouble(OP); }
            // The price is sent as the text the double formats to. For example, 3250.5 is stored
            // as that text and parsed back by the getter.
            set { this.OP = value.ToString(); }
        }
        public Int64 OrderQuantity
        {
            get { return ConvertType.StrToLong(OQ); }
            set { this.OQ = value.ToString(); }
        }
        public Int16 OrderType
        {
            get { return ConvertType.StrToShort(OS); }
            set { this.OS = value.ToString(); }
        }
        public Int16 DotDiff
        {
            get { return ConvertType.StrToShort(D); }
            set { this.D = value.ToString(); }
        }
        public Int16 CloseMode
        {
            get { return ConvertType.StrToShort(CM); }
            set { this.CM = value.ToString(); }
        }
        public Int64 HoldingID
        {
            // The property HoldingID writes the HN tag, so the tag name on the wire differs from
            // the property name.
            get { return ConvertType.StrToLong(HN); }
            set { this.HN = value.ToString(); }
        }
        public String TradeTargerID
        {
            get { return OI; }
            set { this.OI = value; }
        }
        public Int64 SessionID
        {
            get { return ConvertType.StrToLong(SI); }
            set { this.SI = value.ToString(); }
        }
        public String RandomKey
        {
            get { return TI; }
            set { this.TI = value; }
        }
        /// <summary>
        /// 是否部成部撤（为空或者0为全成全撤，1为部成部撤）
        /// </summary>
        public Int16 IsPartTrade
        {
            // An untouched PT stays null and prints as <PT></PT>, the empty case the note treats
            // like 0. Assigning 0 prints <PT>0</PT> instead.
            get { return ConvertType.StrToShort(PT); }
            set { this.PT = value.ToString(); }
        }
    }
}
