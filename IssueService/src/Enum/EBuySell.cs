using System;

namespace IssueService.Enum
{
    /// <summary>
    /// 买卖
    /// </summary>
    public enum EBuySell
    {
        /// <summary>
        /// 买
        /// </summary>
        Buy = 1,
        /// <summary>
        /// 卖
        /// </summary>
        Sell = 2
    }
}
