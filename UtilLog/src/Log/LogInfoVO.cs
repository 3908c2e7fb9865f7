/*
 * Holds one log entry's message and caller location, and formats them into the text block that
 * WriteLog appends to the log file.
 */
using System;

namespace UtilLog.Log
{
    /// <summary>
    /// 日志内容 值对象
    /// </summary>
    public class LogInfoVO
    {
        /// <summary>
        /// 错误的内容
        /// </summary>
        private string logContent = string.Empty;

        /// <summary>
        /// 错误信息的相关位置
        /// </summary>
        private string errorLocation = string.Empty;

        /// <summary>
        /// 构造函数
        /// </summary>
        public LogInfoVO()
        {
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="_logContent"></param>
        /// <param name="_errorLocation"></param>
        public LogInfoVO(string _logContent, string _errorLocation)
        {
            logContent = _logContent;
            errorLocation = _errorLocation;
        }

        public override string ToString()
        {
            // The timestamp is taken when ToString runs, not when the object is built, so it shows
            // when the entry is written. The output is a blank line, then "(time) content", then
            // the location on its own line.
            return string.Format("\r\n({0}) {1}\r\n{2}", System.DateTime.Now.ToString(), logContent, errorLocation);
        }

        /// <summary>
        /// 错误信息的相关位置
        /// </summary>
        public string ErrorLocation
        {
            get { return errorLocation; }
            set { errorLocation = value; }
        }

        public string LogContent
        {
            get { return logContent; }
            set { logContent = value; }
        }
    }
}
