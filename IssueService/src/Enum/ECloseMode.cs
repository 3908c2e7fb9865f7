using System;

namespace IssueService.Enum
{
    /// <summary>
    /// 平仓方式
    /// </summary>
    public enum ECloseMode
    {
        /// <summary>
        /// 不指定
        /// </summary>
        UnSpecific = 1,// #非指定平仓#
        /// <summary>
        /// 指定
        /// </summary>
        Specific = 2// #指定平仓#
    }
}
