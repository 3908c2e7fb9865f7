using System;

namespace IssueService.Enum
{
    /// <summary>
    /// 止损止赢类型
    /// </summary>
    public enum EWithdrawLossProfitType
    {
        /// <summary>
        /// 止损
        /// </summary>
        WithdrawLoss = 1,

        /// <summary>
        /// 止赢
        /// </summary>
        WithdrawProfit = 2,

        /// <summary>
        /// 止损止赢
        /// </summary>
        WithdrawLossProfit = 3
    }
}
