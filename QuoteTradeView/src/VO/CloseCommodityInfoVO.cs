/*
 * Holds the per-commodity state of a close-position order as plain get/set properties: the
 * commodity code, an optional specific holding number, the two close quantity limits, the original
 * direction and the stop-loss and take-profit prices. Every setter stores its value as given, with
 * no validation, conversion or events, so callers must keep the fields consistent themselves.
 */
namespace QuoteTradeView.VO
{
    /// <summary>
    /// 平仓单商品信息（平仓窗体按商品代码保存）
    /// </summary>
    public class CloseCommodityInfoVO
    {
        private string m_strCommodityID;
        /// <summary>
        /// 商品代码
        /// </summary>
        public string CommodityID
        {
            set { m_strCommodityID = value; }
            get { return m_strCommodityID; }
        }

        private long m_lngHoldingID;
        /// <summary>
        /// 指定平仓的持仓单号
        /// </summary>
        public long HoldingID
        {
            set { m_lngHoldingID = value; }
            get { return m_lngHoldingID; }
        }

        /// <summary>
        /// Kept separate from CloseMaxSellQty. Neither limit is checked against the other or
        /// against HoldingID, and both start at 0 until set.
        /// </summary>
        private long m_lngCloseMaxBuyQty;
        /// <summary>
        /// 可买平数量（卖持仓数量）
        /// </summary>
        public long CloseMaxBuyQty
        {
            set { m_lngCloseMaxBuyQty = value; }
            get { return m_lngCloseMaxBuyQty; }
        }

        private long m_lngCloseMaxSellQty;
        /// <summary>
        /// 可卖平数量（买持仓数量）
        /// </summary>
        public long CloseMaxSellQty
        {
            set { m_lngCloseMaxSellQty = value; }
            get { return m_lngCloseMaxSellQty; }
        }

        private string m_strOriginBuySell;
        /// <summary>
        /// 原持仓买卖方向
        /// </summary>
        public string OriginBuySell
        {
            set { m_strOriginBuySell = value; }
            get { return m_strOriginBuySell; }
        }

        /// <summary>
        /// ZS and ZY start at 0.0 when never set, so a zero price reads the same as one never
        /// assigned.
        /// </summary>
        private double m_dblZS;
        /// <summary>
        /// 止损价
        /// </summary>
        public double ZS
        {
            set { m_dblZS = value; }
            get { return m_dblZS; }
        }

        private double m_dblZY;
        /// <summary>
        /// 止盈价
        /// </summary>
        public double ZY
        {
            set { m_dblZY = value; }
            get { return m_dblZY; }
        }
    }
}
