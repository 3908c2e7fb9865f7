/*
 * Holds one commodity's sell and buy price ranges, available quantities, minimum quantity and
 * queue counts as eleven text fields, each behind a read-write property. The numeric setters store
 * value.ToString(), and the getters parse that text back through ConvertType. The fields are
 * therefore the only stored state, and ToString always shows the latest values.
 */
using System.Security.Cryptography;
using System.Text;
using UtilCommon;

namespace SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleTradeResultCollectionVO
{
    public class SellCommodityResultCollectionVO
    {
        /// <summary>
        /// Fields default to empty strings, so any pair that has not been set appears empty in
        /// ToString.
        /// </summary>
        private string COI = string.Empty;
        private string CON = string.Empty;
        private string LP = string.Empty;
        private string HP = string.Empty;
        private string Q = string.Empty;
        private string BLP = string.Empty;
        private string BHP = string.Empty;
        private string BQ = string.Empty;
        private string MQ = string.Empty;
        private string BHPC = string.Empty;
        private string SLPC = string.Empty;

        /// <summary>
        /// 卖出最小量
        /// </summary>
        public long MinQty
        {
            // Setting MinQty = 100 stores "100" in MQ, which the getter then parses back on each
            // read.
            get { return ConvertType.StrToLong(MQ); }
            set { MQ = value.ToString(); }
        }

        /// <summary>
        /// 商品ID
        /// </summary>
        public string CommodityID
        {
            get { return COI; }
            set { COI = value; }
        }

        /// <summary>
        /// 商品名称
        /// </summary>
        public string CommodityName
        {
            get { return CON; }
            set { CON = value; }
        }

        /// <summary>
        /// 卖出最低价
        /// </summary>
        public double LowPrice
        {
            get { return ConvertType.StrToDouble(LP); }
            // The low and high prices for each side are set independently; nothing here requires
            // LowPrice to be at or below HighPrice.
            set { LP = value.ToString(); }
        }

        /// <summary>
        /// 卖出最高价
        /// </summary>
        public double HighPrice
        {
            get { return ConvertType.StrToDouble(HP); }
            set { HP = value.ToString(); }
        }

        /// <summary>
        /// 卖出可用量
        /// </summary>
        public long Qty
        {
            get { return ConvertType.StrToLong(Q); }
            set { Q = value.ToString(); }
        }

        /// <summary>
        /// 买入最低价
        /// </summary>
        public double BuyLowPrice
        {
            // The buy-side price range and quantity live in fields separate from the sell side, so
            // updating one side leaves the other unchanged.
            get { return ConvertType.StrToDouble(BLP); }
            set { BLP = value.ToString(); }
        }

        /// <summary>
        /// 买入最高价
        /// </summary>
        public double BuyHighPrice
        {
            get { return ConvertType.StrToDouble(BHP); }
            set { BHP = value.ToString(); }
        }

        /// <summary>
        /// 买入可用量
        /// </summary>
        public long BuyQty
        {
            get { return ConvertType.StrToLong(BQ); }
            set { BQ = value.ToString(); }
        }

        /// <summary>
        /// 最高价队列单量
        /// </summary>
        public long BuyHighPriceCount
        {
            // BuyHighPriceCount and SellLowPriceCount are separate counts; the class derives
            // neither of them from the quantities.
            get { return ConvertType.StrToLong(BHPC); }
            set { BHPC = value.ToString(); }
        }

        /// <summary>
        /// 最低队列单量
        /// </summary>
        public long SellLowPriceCount
        {
            get { return ConvertType.StrToLong(SLPC); }
            set { SLPC = value.ToString(); }
        }


        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<I>" + COI + "</I>");
            sb.Append("<SYI>" + CON + "</SYI>");
            sb.Append("<LP>" + LP + "</LP>");
            sb.Append("<HP>" + HP + "</HP>");
            sb.Append("<Q>" + Q + "</Q>");
            sb.Append("<BLP>" + BLP + "</BLP>");
            sb.Append("<BHP>" + BHP + "</BHP>");
            sb.Append("<BQ>" + BQ + "</BQ>");
            sb.Append("<MQ>" + MQ + "</MQ>");
            sb.Append("<BHPC>" + BHPC + "</BHPC>");
            sb.Append("<SLPC>" + SLPC + "</SLPC>");
            return sb.ToString();
        }
    }
}
