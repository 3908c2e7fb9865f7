/*
 * Stateless helpers for the quote-trade view. They cover a tolerant zero test, the decimal places
 * of a commodity's price step, and a commodity filter driven by QuoteSetInfo.MyCommodityID. The
 * rest are fund formulas. CalculateFundRisk uses DoubleIsZero to guard its division.
 */
using System;
using QuoteProtocol.Zenvovel.VO.QuoteResultCollectionVO;

namespace QuoteTradeView.Library
{
    /// <summary>
    /// 报价交易的资金计算与商品判断
    /// </summary>
    public static class BizController
    {
        /// <summary>
        /// 判断浮点数是否为零
        /// </summary>
        public static bool DoubleIsZero(double value)
        {
            // The tolerance is 1e-7, so a value such as 0.00000005 counts as zero.
            return Math.Abs(value) < 0.0000001;
        }

        /// <summary>
        /// 最小变动价位的小数位数（如 0.01 为 2 位）
        /// </summary>
        public static int GetMinSpreadPriceCount(CommodityCollectionVO commodity)
        {
            decimal priceMinChange = (decimal)commodity.PriceMinChange;
            int count = 0;
            // Multiplies by ten until no fraction remains. For a step of 0.05 the values are 0.5
            // and then 5, so the count is 2. The cap of 10 ends the loop for any step that needs
            // more places than that.
            while (priceMinChange != decimal.Truncate(priceMinChange) && count < 10)
            {
                priceMinChange *= 10;
                count++;
            }
            return count;
        }

        /// <summary>
        /// 是否显示该商品：未设置自选商品时显示全部，否则只显示自选商品
        /// </summary>
        public static bool HandleMyCommodity(string commodityID)
        {
            // A null list shows every commodity. An empty array shows none.
            return QuoteSetInfo.MyCommodityID == null || Array.IndexOf(QuoteSetInfo.MyCommodityID, commodityID) >= 0;
        }

        /// <summary>
        /// 当前权益 = 期初余额 + 占用保证金 + 入金 - 出金 + 浮动盈亏
        /// </summary>
        public static double CalculateInitFund(double initBalanceFunds, double margin, double inFund, double outFund, double floatingPL)
        {
            return initBalanceFunds + margin + inFund - outFund + floatingPL;
        }

        /// <summary>
        /// 已用保证金 = 当日保证金 + 委托冻结资金 + 其它冻结资金
        /// </summary>
        public static double CalculateHoldingFund(double curDayMargin, double orderFrozenFund, double otherFrozenFund)
        {
            return curDayMargin + orderFrozenFund + otherFrozenFund;
        }

        /// <summary>
        /// 可用资金 = 当前权益 - 占用保证金 - 委托冻结资金 - 其它冻结资金
        /// </summary>
        public static double CalculateRealFund(double curCapital, double margin, double orderFrozenFund, double otherFrozenFund)
        {
            return curCapital - margin - orderFrozenFund - otherFrozenFund;
        }

        /// <summary>
        /// 风险率 = 已用保证金 / (当前权益 + 追加资金)；权益为零时为零
        /// </summary>
        public static double CalculateFundRisk(double curCapital, double addFund, double holdingFund)
        {
            double capital = curCapital + addFund;
            // The denominator is equity plus added funds. For example, holding 500 against 9000 +
            // 1000 gives 0.05. When that sum is within the zero tolerance, the method returns 0
            // and does not divide.
            return DoubleIsZero(capital) ? 0 : holdingFund / capital;
        }
    }
}
