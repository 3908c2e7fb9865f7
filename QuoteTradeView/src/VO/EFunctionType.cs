namespace QuoteTradeView.VO
{
    /// <summary>
    /// 功能页（主窗体页签序号）
    /// </summary>
    public enum EFunctionType
    {
        /// <summary>
        /// F2 总览页（持仓明细）
        /// </summary>
        FunHoldDetail = 0,
        /// <summary>
        /// F5 持仓明细（浮动盈亏）页
        /// </summary>
        FunHoldingLossProfit = 3
    }
}
