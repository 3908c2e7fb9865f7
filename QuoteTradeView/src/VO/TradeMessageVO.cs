/*
 * Holds one trade record as a mutable value object. Each property reads and writes only its own
 * private backing field, with no validation, conversion or link between properties, so callers may
 * fill fields in any order and get back exactly what they set. Numeric fields start at zero and
 * string fields at null until assigned.
 */
namespace QuoteTradeView.VO
{
    /// <summary>
    /// No constructor is declared, so instances come from the implicit parameterless one and are
    /// filled through the setters.
    /// </summary>
    public class TradeMessageVO
    {
        private long m_lngTradeNO;
        /// <summary>
        /// 成交编号
        /// </summary>
        public long TradeNO
        {
            set { m_lngTradeNO = value; }
            get { return m_lngTradeNO; }
        }

        private long m_lngOrderNO;
        /// <summary>
        /// 定单编号
        /// </summary>
        public long OrderNO
        {
            set { m_lngOrderNO = value; }
            get { return m_lngOrderNO; }
        }

        /// <summary>
        /// The time is kept as a plain string that is never parsed or format-checked here, so
        /// whatever text is assigned is what the getter returns.
        /// </summary>
        private string m_strTradeTime;
        /// <summary>
        /// 成交时间
        /// </summary>
        public string TradeTime
        {
            set { m_strTradeTime = value; }
            get { return m_strTradeTime; }
        }

        /// <summary>
        /// Stored as a short with no range check; this class does not define which values mean
        /// which direction.
        /// </summary>
        private short m_iBuySell;
        /// <summary>
        /// 买卖方向
        /// </summary>
        public short BuySell
        {
            set { m_iBuySell = value; }
            get { return m_iBuySell; }
        }

        /// <summary>
        /// Like BuySell, any short value is accepted, and the meaning of each code lies outside
        /// this class.
        /// </summary>
        private short m_iOrderType;
        /// <summary>
        /// 委托单类型
        /// </summary>
        public short OrderType
        {
            set { m_iOrderType = value; }
            get { return m_iOrderType; }
        }

        private string m_strCommodityID;
        /// <summary>
        /// 商品交易代码
        /// </summary>
        public string CommodityID
        {
            set { m_strCommodityID = value; }
            get { return m_strCommodityID; }
        }

        /// <summary>
        /// Prices are binary doubles, so decimal values such as 0.1 are not held exactly and
        /// equality tests between prices can fail.
        /// </summary>
        private double m_dblTradePrice;
        /// <summary>
        /// 成交价
        /// </summary>
        public double TradePrice
        {
            set { m_dblTradePrice = value; }
            get { return m_dblTradePrice; }
        }

        private double m_dblOpenPrice;
        /// <summary>
        /// 开仓价
        /// </summary>
        public double OpenPrice
        {
            set { m_dblOpenPrice = value; }
            get { return m_dblOpenPrice; }
        }

        /// <summary>
        /// Any long is accepted, including zero or negative counts.
        /// </summary>
        private long m_lngTradeNumber;
        /// <summary>
        /// 成交手数
        /// </summary>
        public long TradeNumber
        {
            set { m_lngTradeNumber = value; }
            get { return m_lngTradeNumber; }
        }

        /// <summary>
        /// This value is not computed from TradePrice, OpenPrice or TradeNumber. It holds whatever
        /// is assigned, so it can disagree with those fields.
        /// </summary>
        private double m_dblClosePL;
        /// <summary>
        /// 平仓盈亏
        /// </summary>
        public double ClosePL
        {
            set { m_dblClosePL = value; }
            get { return m_dblClosePL; }
        }

        private double m_dblTradeFee;
        /// <summary>
        /// 成交费
        /// </summary>
        public double TradeFee
        {
            set { m_dblTradeFee = value; }
            get { return m_dblTradeFee; }
        }

        private double m_dblHoldPrice;
        /// <summary>
        /// 持仓价格
        /// </summary>
        public double HoldPrice
        {
            set { m_dblHoldPrice = value; }
            get { return m_dblHoldPrice; }
        }

        private string m_strOpenTime;
        /// <summary>
        /// 开仓时间
        /// </summary>
        public string OpenTime
        {
            set { m_strOpenTime = value; }
            get { return m_strOpenTime; }
        }

        /// <summary>
        /// Nothing ties this value to OrderNO or checks that it refers to an existing order.
        /// </summary>
        private long m_lngHoldNO;
        /// <summary>
        /// 开仓定单编号
        /// </summary>
        public long HoldNO
        {
            set { m_lngHoldNO = value; }
            get { return m_lngHoldNO; }
        }

        /// <summary>
        /// Stored as an unchecked short, like the other code fields.
        /// </summary>
        private short m_iTradeType;
        /// <summary>
        /// 成交方式
        /// </summary>
        public short TradeType
        {
            set { m_iTradeType = value; }
            get { return m_iTradeType; }
        }

        private string m_strTradetTargetID;
        /// <summary>
        /// 成交指令ID
        /// </summary>
        public string TradetTargetID
        {
            set { m_strTradetTargetID = value; }
            get { return m_strTradetTargetID; }
        }
    }
}
