namespace ReactService.Enum
{
    /// <summary>
    /// 止损止盈撤单类型
    /// </summary>
    public enum EWithdrawLossProfitType
    {
        /// <summary>
        /// WithdrawLossProfit is 3, the sum of the two single kinds.
        /// </summary>
        WithdrawLoss = 1,
        WithdrawProfit = 2,
        WithdrawLossProfit = 3
    }
}
