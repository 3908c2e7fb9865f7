/*
 * Holds one buy/sell pair of price and quantity as strings and parses them to double or long when
 * they are read.
 */
using System.Text;
using UtilCommon;

namespace IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueTradeResultCollectionVO
{
    public class BuySellPriceQtyVO
    {
        /// <summary>
        /// 买申报价格
        /// </summary>
        private string BP = "0";
        /// <summary>
        /// Each field starts as the text "0" rather than an empty string, so a getter called before
        /// any value arrives parses "0".
        /// </summary>
        public double BuyPrice
        {
            get { return UtilCommon.ConvertType.StrToDouble(BP); }
        }

        /// <summary>
        /// 买申报数量
        /// </summary>
        private string BQ = "0";
        public long BuyQty
        {
            get { return UtilCommon.ConvertType.StrToLong(BQ); }
        }

        /// <summary>
        /// 卖申报价格
        /// </summary>
        private string SP = "0";
        public double SellPrice
        {
            get { return UtilCommon.ConvertType.StrToDouble(SP); }
        }

        /// <summary>
        /// 卖申报数量
        /// </summary>
        private string SQ = "0";
        /// <summary>
        /// Like the other getters, this one converts on every call and keeps no parsed copy.
        /// </summary>
        public long SellQty
        {
            get { return UtilCommon.ConvertType.StrToLong(SQ); }
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            // Prints the four raw strings in the order BP, BQ, SP, SQ, without converting them.
            sb.Append("<I>" + BP + "</I>");
            sb.Append("<SYI>" + BQ + "</SYI>");
            sb.Append("<LT>" + SP + "</LT>");
            sb.Append("<LI>" + SQ + "</LI>");
            return sb.ToString();
        }
    }
}
