using System;

namespace IssueService.Enum
{
    /// <summary>
    /// 交易会员状态枚举
    /// </summary>
    public enum EMemberStatus
    {
        /// <summary>
        /// 未知
        /// </summary>
        U = 0,// match所有备付状态
        /// <summary>
        /// 正常
        /// </summary>
        N = 1,
        /// <summary>
        /// 只允许平仓
        /// </summary>
        F = 2,// 只允许平仓
        /// <summary>
        /// 禁止交易
        /// </summary>
        D = 3,
        /// <summary>
        /// 正在交收
        /// </summary>
        C = 4// 正在交收
    }
}
