/*
 * Holds one quote row of buy and sell prices and quantities as text; each property read parses its
 * field to double or long through ConvertType.
 */
using System.Security.Cryptography;
using System.Text;
using UtilCommon;

namespace SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleTradeResultCollectionVO
{
    public class BuySellPriceQtyVO
    {
        /// <summary>
        /// These four fields start as "0" rather than as empty text, so an untouched row writes 0
        /// in every ToString pair.
        /// </summary>
        private string BP = "0";
        private string BQ = "0";
        private string SP = "0";
        private string SQ = "0";

        /// <summary>
        /// 买报价
        /// </summary>
        public double BuyPrice
        {
            get { return ConvertType.StrToDouble(BP); }
        }

        /// <summary>
        /// 买数量
        /// </summary>
        public long BuyQty
        {
            get { return ConvertType.StrToLong(BQ); }
        }

        /// <summary>
        /// 卖报价
        /// </summary>
        public double SellPrice
        {
            get { return ConvertType.StrToDouble(SP); }
        }

        /// <summary>
        /// 卖数量
        /// </summary>
        public long SellQty
        {
            get { return ConvertType.StrToLong(SQ); }
        }

        /// <summary>
        /// Writes BP, BQ, SP and SQ in that order, inside tags named I, SYI, LT and LI
        /// respectively.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<I>" + BP + "</I>");
            sb.Append("<SYI>" + BQ + "</SYI>");
            sb.Append("<LT>" + SP + "</LT>");
            sb.Append("<LI>" + SQ + "</LI>");
            return sb.ToString();
        }
    }
}
