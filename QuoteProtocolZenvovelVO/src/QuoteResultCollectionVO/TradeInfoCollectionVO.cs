/*
 * Holds one trade record from a trade query, with sixteen string fields exposed through read-only
 * properties. Numbers, direction, order type, operation type and holding number are parsed as long
 * or short; prices, profit-and-loss and fee are parsed as double; times, commodity code and
 * counterparty ID are returned as raw text. ToString emits all sixteen fields in declaration
 * order, each under a tag named after its field.
 */
#region

using System;
using System.Text;
using UtilCommon;

#endregion

namespace QuoteProtocol.Zenvovel.VO.QuoteResultCollectionVO
{
    /// <summary>
    /// 成交信息。TradeQueryService 的本地缓存按声明顺序读写这16个字符串字段，增删或调换字段会破坏缓存文件
    /// </summary>
    public class TradeInfoCollectionVO
    {
        /// <summary>
        /// The fields hold text exactly as received. No member of this class writes to them.
        /// </summary>
        private string TN;//成交号
        private string ON;//委托单号
        private string TT;//成交时间
        private string BS;//买卖方向
        private string OTY;//委托类型（开仓/平仓）
        private string COI;//商品代码
        private string TP;//成交价格
        private string TQ;//成交数量
        private string CPL;//平仓盈亏
        private string TF;//手续费
        private string HP;//持仓价
        private string OT;//建仓时间
        private string OP;//建仓价
        private string TOT;//成交操作类型
        private string HN;//持仓单号
        private string OI;//对方交易员号

        public override string ToString()
        {
            // The tag order matches the field declaration order. Prints raw strings, so empty or
            // unparsable values show as they are.
            StringBuilder stb = new StringBuilder();
            stb.Append("<TN>" + TN + "</TN>");
            stb.Append("<ON>" + ON + "</ON>");
            stb.Append("<TT>" + TT + "</TT>");
            stb.Append("<BS>" + BS + "</BS>");
            stb.Append("<OTY>" + OTY + "</OTY>");
            stb.Append("<COI>" + COI + "</COI>");
            stb.Append("<TP>" + TP + "</TP>");
            stb.Append("<TQ>" + TQ + "</TQ>");
            stb.Append("<CPL>" + CPL + "</CPL>");
            stb.Append("<TF>" + TF + "</TF>");
            stb.Append("<HP>" + HP + "</HP>");
            stb.Append("<OT>" + OT + "</OT>");
            stb.Append("<OP>" + OP + "</OP>");
            stb.Append("<TOT>" + TOT + "</TOT>");
            stb.Append("<HN>" + HN + "</HN>");
            stb.Append("<OI>" + OI + "</OI>");
            return stb.ToString();
        }

        /// <summary>
        /// 成交号
        /// </summary>
        public long TradeNO
        {
            // TN is parsed as a long on every read. A stored "100234" gives 100234.
            get { return ConvertType.StrToLong(TN); }
        }

        /// <summary>
        /// 委托单号
        /// </summary>
        public long OrderNO
        {
            get { return ConvertType.StrToLong(ON); }
        }

        /// <summary>
        /// 成交时间
        /// </summary>
        public string TradeTime
        {
            // The trade time is returned as the stored string with no date parsing, so its format
            // is whatever was received.
            get { return TT; }
        }

        /// <summary>
        /// 买卖方向
        /// </summary>
        public short BuySell
        {
            // The direction text is parsed as a short. Its numeric meaning is defined outside this
            // class.
            get { return ConvertType.StrToShort(BS); }
        }

        /// <summary>
        /// 委托类型（开仓/平仓）
        /// </summary>
        public short OrderType
        {
            // Open versus close is kept as a short parsed from OTY.
            get { return ConvertType.StrToShort(OTY); }
        }

        /// <summary>
        /// 商品代码
        /// </summary>
        public string CommodityID
        {
            get { return COI; }
        }

        /// <summary>
        /// 成交价格
        /// </summary>
        public double TradePrice
        {
            // Prices, close profit-and-loss and fee (this property through HoldingPrice) are
            // parsed as double each time they are read.
            get { return ConvertType.StrToDouble(TP); }
        }

        /// <summary>
        /// 成交数量
        /// </summary>
        public long TradeQuantity
        {
            get { return ConvertType.StrToLong(TQ); }
        }

        /// <summary>
        /// 平仓盈亏
        /// </summary>
        public double ClosePL
        {
            get { return ConvertType.StrToDouble(CPL); }
        }

        /// <summary>
        /// 手续费
        /// </summary>
        public double TradeFee
        {
            get { return ConvertType.StrToDouble(TF); }
        }

        /// <summary>
        /// 持仓价
        /// </summary>
        public double HoldingPrice
        {
            get { return ConvertType.StrToDouble(HP); }
        }

        /// <summary>
        /// 建仓时间
        /// </summary>
        public string OpenTime
        {
            // The open time, like the trade time, stays as raw text.
            get { return OT; }
        }

        /// <summary>
        /// 建仓价
        /// </summary>
        public double OpenPrice
        {
            get { return ConvertType.StrToDouble(OP); }
        }

        /// <summary>
        /// 成交操作类型
        /// </summary>
        public short TradeOperateType
        {
            // TOT is parsed as a short, the same way as BuySell and OrderType.
            get { return ConvertType.StrToShort(TOT); }
        }

        /// <summary>
        /// 持仓单号
        /// </summary>
        public long HoldNO
        {
            get { return ConvertType.StrToLong(HN); }
        }

        /// <summary>
        /// 对方交易员号
        /// </summary>
        public string TradetTargetID
        {
            // The counterparty trader ID is returned as text, with no numeric parsing.
            get { return OI; }
        }
    }
}
