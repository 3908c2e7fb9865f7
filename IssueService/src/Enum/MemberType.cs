using System;

namespace IssueService.Enum
{
    /// <summary>
    /// 会员类型
    /// </summary>
    public enum MemberType
    {
        /// <summary>
        /// 交易客户
        /// </summary>
        C = 0,

        /// <summary>
        /// 交易会员
        /// </summary>
        B = 1
    }
}
