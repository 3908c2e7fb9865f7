/*
 * Represents one holding row in the hold detail reply. Its fourteen values are kept as text under
 * short tags, and read-only properties parse them on each read. Identifiers and quantities become
 * Int64, the side becomes Int16, and prices, profit and margin become Double. The commodity, open
 * time and trade target are returned as text. ToString prints every tag in declaration order.
 */
using System;
using System.Text;
using UtilCommon;
using CommunicateInterface;

namespace QuoteProtocol.Zenvovel.VO.QuoteResultCollectionVO
{
    public class HoldDetailCollectionVO
    {
        /// <summary>
        /// These fields have no initializer, so each one defaults to null, just like the explicitly
        /// nulled fields in the other row types.
        /// </summary>
        private string HN;// HoldNO
        private string TN;// TradeNO
        private string COI;// CommodityID
        private string BS;// BuySell
        private string OQ;// OpenQuantity
        private string HQ;// CurHoldQuantity
        private string OP;// OpenPrice
        private string HP;// HoldPrice
        private string OT;// OpenTime
        private string FLP;// FloatingPL
        private string MAR;// Margin
        private string SL;// StopLossPrice
        private string SP;// StopProfitPrice
        private string OI;// TradeTargetID

        /// <summary>
        /// A null field prints as an empty pair such as &lt;SL&gt;&lt;/SL&gt;, because string
        /// concatenation treats null as empty.
        /// </summary>
        public override string ToString()
        {
            StringBuilder strVar = new StringBuilder();
            strVar.Append("<HN>" + HN + "</HN>");
            strVar.Append("<TN>" + TN + "</TN>");
            strVar.Append("<COI>" + COI + "</COI>");
            strVar.Append("<BS>" + BS + "</BS>");
            strVar.Append("<OQ>" + OQ + "</OQ>");
            strVar.Append("<HQ>" + HQ + "</HQ>");
            strVar.Append("<OP>" + OP + "</OP>");
            strVar.Append("<HP>" + HP + "</HP>");
            strVar.Append("<OT>" + OT + "</OT>");
            strVar.Append("<FLP>" + FLP + "</FLP>");
            strVar.Append("<MAR>" + MAR + "</MAR>");
            strVar.Append("<SL>" + SL + "</SL>");
            strVar.Append("<SP>" + SP + "</SP>");
            strVar.Append("<OI>" + OI + "</OI>");
            return strVar.ToString();
        }

        /// <summary>
        /// The hold and trade numbers are parsed to Int64 on every read rather than stored as
        /// numbers.
        /// </summary>
        public Int64 HoldNO
        {
            get { return ConvertType.StrToLong(HN); }
        }

        public Int64 TradeNO
        {
            get { return ConvertType.StrToLong(TN); }
        }

        public String CommodityID
        {
            get { return COI; }
        }

        /// <summary>
        /// The side is a short code stored as text. Its meaning is not defined in this class.
        /// </summary>
        public Int16 BuySell
        {
            get { return ConvertType.StrToShort(BS); }
        }

        /// <summary>
        /// OpenQuantity and CurHoldQuantity are separate values; nothing in this class derives one
        /// from the other.
        /// </summary>
        public Int64 OpenQuantity
        {
            get { return ConvertType.StrToLong(OQ); }
        }

        public Int64 CurHoldQuantity
        {
            get { return ConvertType.StrToLong(HQ); }
        }

        public Double OpenPrice
        {
            get { return ConvertType.StrToDouble(OP); }
        }

        public Double HoldPrice
        {
            get { return ConvertType.StrToDouble(HP); }
        }

        /// <summary>
        /// The open time is returned exactly as received, with no date parsing.
        /// </summary>
        public String OpenTime
        {
            get { return OT; }
        }

        /// <summary>
        /// The floating profit and margin are parsed to Double from text on each read.
        /// </summary>
        public Double FloatingPL
        {
            get { return ConvertType.StrToDouble(FLP); }
        }

        public Double Margin
        {
            get { return ConvertType.StrToDouble(MAR); }
        }

	    /// <summary>
	    /// A stop price is parsed like any other price; this class gives no special value to an
	    /// unset stop.
	    /// </summary>
	    public Double StopLossPrice
        {
            get { return ConvertType.StrToDouble(SL); }
        }

        public Double StopProfitPrice
        {
            get { return ConvertType.StrToDouble(SP); }
        }

        public String TradeTargetID
        {
            get { return OI; }
        }
    }

}
