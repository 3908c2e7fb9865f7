/*
 * Represents one order entry in the order query reply. Eighteen values are kept as text under
 * short tags, and read-only properties parse them on each read. Numbers become Int64, codes become
 * Int16, and prices, fees and margins become Double. Times, the commodity and the firm are
 * returned as text. ToString prints every tag in an order that starts ON, COI, BS rather than
 * following the declarations.
 */
using System;
using System.Text;
using UtilCommon;
using CommunicateInterface;

namespace QuoteProtocol.Zenvovel.VO.QuoteResultCollectionVO
{
    public class OrderInfoCollectionVO
    {
        /// <summary>
        /// The trailing comments describe the tags. Two properties below take names that differ
        /// from these comments.
        /// </summary>
        private String ON = null;// OrderNO
        private String OT = null;// OrderTime
        private String OS = null;// OrderState
        private String BS = null;//BuySell
        private String OC = null;//OrderClass
        private String OTY = null;//OrderType
        private String COI = null;//CommodityID
        private String OP = null;//OrderPrice
        private String FM = null;//FrozenMargin
        private String FF = null;//FrozenFee
        private String FAF = null;//FrozenAddFee
        private String OQ = null;//OrderQuantity
        private String WDT = null;//WithDrawTime
        private String SL = null;//StopLossPrice
        private String SP = null;//StopProfitPrice
        private String OF = null;//OrderFirmID
        private String HN = null;//HoldNO
        private String OBD = null;//OrderValidDays
        /// <summary>
        /// All eighteen fields are printed, and a null value appears as an empty tag pair.
        /// </summary>
        public override string ToString()
        {
            StringBuilder strVar = new StringBuilder();
            strVar.Append("<ON>" + ON + "</ON>");
            strVar.Append("<COI>" + COI + "</COI>");
            strVar.Append("<BS>" + BS + "</BS>");
            strVar.Append("<OT>" + OT + "</OT>");
            strVar.Append("<OS>" + OS + "</OS>");
            strVar.Append("<OTY>" + OTY + "</OTY>");
            strVar.Append("<OC>" + OC + "</OC>");
            strVar.Append("<OP>" + OP + "</OP>");
            strVar.Append("<FM>" + FM + "</FM>");
            strVar.Append("<FF>" + FF + "</FF>");
            strVar.Append("<FAF>" + FAF + "</FAF>");
            strVar.Append("<OQ>" + OQ + "</OQ>");
            strVar.Append("<WDT>" + WDT + "</WDT>");
            strVar.Append("<SL>" + SL + "</SL>");
            strVar.Append("<SP>" + SP + "</SP>");
            strVar.Append("<OF>" + OF + "</OF>");
            strVar.Append("<HN>" + HN + "</HN>");
            strVar.Append("<OBD>" + OBD + "</OBD>");
            return strVar.ToString();
        }

        /// <summary>
        /// The order and hold numbers are both parsed to Int64 on each read.
        /// </summary>
        public Int64 OrderNO
        {
            get { return ConvertType.StrToLong(ON); }
            
        }
        public Int64 HoldNO
        {
            get { return ConvertType.StrToLong(HN); }

        }
        public String OrderTime
        {
            get { return OT; }

        }
        /// <summary>
        /// OrderState and BuySell are short codes parsed to Int16, and their values are not
        /// interpreted here.
        /// </summary>
        public Int16 OrderState
        {
            get { return ConvertType.StrToShort(OS); }

        }
        public Int16 BuySell
        {
            get { return ConvertType.StrToShort(BS); }

        }
        /// <summary>
        /// OrderType reads OC. The OTY tag is exposed below as CommissionType instead.
        /// </summary>
        public Int16 OrderType
        {
            get { return ConvertType.StrToShort(OC); }

        }
        public String CommodityID
        {
            get { return COI; }

        }
        /// <summary>
        /// Prices, fees and margins each parse their own tag to Double on read. For example, OP
        /// "3.5" gives 3.5.
        /// </summary>
        public Double OrderPrice
        {
            get { return ConvertType.StrToDouble(OP); }

        }
        public Int64 OrderQuantity
        {
            get { return ConvertType.StrToLong(OQ); }

        }
        public Double FrozenAddFee
        {
            get { return ConvertType.StrToDouble(FAF); }

        }
        /// <summary>
        /// The withdraw time is returned as raw text, like the order time.
        /// </summary>
        public String WithDrawTime
        {
            get { return WDT; }

        }
        public Double StopLossPrice
        {
            get { return ConvertType.StrToDouble(SL); }

        }
        public Double StopProfitPrice
        {
            get { return ConvertType.StrToDouble(SP); }

        }
        /// <summary>
        /// CommissionType is backed by OTY and parsed to Int16.
        /// </summary>
        public Int16 CommissionType
        {
            get { return ConvertType.StrToShort(OTY); }

        }
        public String OrderFirmID
        {
            get { return OF; }

        }
        /// <summary>
        /// The valid-days count is parsed to Int64 and is not converted into a date.
        /// </summary>
        public Int64 OrderValidDays
        {
            get { return ConvertType.StrToLong(OBD); }

        }
        public Double FrozenMargin
        {
            get { return ConvertType.StrToDouble(FM); }

        }
        public Double FrozenFee
        {
            get { return ConvertType.StrToDouble(FF); }

        }
    }
}
