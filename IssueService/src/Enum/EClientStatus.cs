using System;

namespace IssueService.Enum
{
    /// <summary>
    /// 交易客户状态枚举
    /// </summary>
    public enum EClientStatus
    {
        /// <summary>
        /// 正常
        /// </summary>
        Normal = 0,
        /// <summary>
        /// 禁止交易
        /// </summary>
        ForbiddenTrade = 1,
        /// <summary>
        /// 未激活
        /// </summary>
        Unmarketable = 2
    }
}
