namespace UtilLog
{
    /// <summary>
    /// 常量
    /// </summary>
    public class Constans
    {
        /// <summary>
        /// 分组配置文件名称
        /// </summary>
        public const string UTILLOG_XMLNAME = "UtilLog.xml";

        /// <summary>
        /// 默认文件存储的目录
        /// </summary>
        public const string UTILLOG_FILEPATH = @"Log\";

        /// <summary>
        /// 默认文件名
        /// </summary>
        public const string UTILLOG_FILENAME = @"SysLog.log";
    }
}
