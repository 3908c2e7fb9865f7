using System;

namespace UtilLog.Enum
{
    /// <summary>
    /// 日志记录级别
    /// </summary>
    public enum ELogLevel
    {
        /// <summary>
        /// 严重错误
        /// </summary>
        Fatal,

        /// <summary>
        /// 错误
        /// </summary>
        Error,

        /// <summary>
        /// 错误警告
        /// </summary>
        Warn,

        /// <summary>
        /// 普通信息
        /// </summary>
        Info,

        /// <summary>
        /// 调试
        /// </summary>
        Debug
    }
}
