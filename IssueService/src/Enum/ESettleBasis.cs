using System;

namespace IssueService.Enum
{
    /// <summary>
    /// 结算依据
    /// </summary>
    public enum ESettleBasis
    {
        /// <summary>
        /// 开市
        /// </summary>
        Open = 1,
        /// <summary>
        /// 收市
        /// </summary>
        Close = 2
    }
}
