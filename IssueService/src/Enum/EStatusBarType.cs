using System;

namespace IssueService.Enum
{
    /// <summary>
    /// 状态栏类型
    /// </summary>
    public enum EStatusBarType
    {
        /// <summary>
        /// 信息
        /// </summary>
        Message = 0,
        /// <summary>
        /// 警告
        /// </summary>
        Warning = 1,
        /// <summary>
        /// 错误
        /// </summary>
        Error = 2,
        /// <summary>
        /// 成功
        /// </summary>
        Success = 3,
        /// <summary>
        /// 空
        /// </summary>
        None = 4
    }
}
