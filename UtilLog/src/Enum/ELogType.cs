using System;

namespace UtilLog.Enum
{
    /// <summary>
    /// 日志类型
    /// </summary>
    public enum ELogType
    {
        /// <summary>
        /// 按天生成日志
        /// </summary>
        Day,

        /// <summary>
        /// 按周生成日志
        /// </summary>
        Week,

        /// <summary>
        /// 按月生成日志
        /// </summary>
        Month,

        /// <summary>
        /// 按年生成日志
        /// </summary>
        Year
    }
}
