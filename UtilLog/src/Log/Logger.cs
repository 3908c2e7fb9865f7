/*
 * Reads one module's section from UtilLog.xml, builds a dated file name from the configured base
 * name and rotation type, and filters messages by level before handing them to a WriteLog
 * instance. The constructor sets every field and creates writeLog. If the section is missing or
 * reading fails, writeLog stays null and every later call writes nothing. The public level methods
 * all go through Write, which rebuilds the file name when the calendar day changes and records the
 * caller's file, method and line.
 */
using System;
using System.Diagnostics;

using UtilCommon;
using UtilLog;
using UtilLog.Enum;
using UtilFile.XML;

namespace UtilLog.Log
{
    /// <summary>
    /// 写日志信息，这是一个日志的类，供用户直接使用
    /// </summary>
    public class Logger
    {
        /// <summary>
        /// 写日志文件
        /// </summary>
        private WriteLog writeLog;

        /// <summary>
        /// 记录器的日志级别
        /// </summary>
        private ELogLevel eLogLevel;

        /// <summary>
        /// 记录器的日志类型
        /// </summary>
        private ELogType elogType;

        /// <summary>
        /// Set at construction and compared by date in Write to detect a new day.
        /// </summary>
        private DateTime createFileTime = DateTime.Now;
        /// <summary>
        /// 文件存储的目录
        /// </summary>
        private string filePath;

        /// <summary>
        /// 文件名称
        /// </summary>
        private string fileName = string.Empty;

        /// <summary>
        /// 标记当前文件名
        /// </summary>
        private string fileModuleName = string.Empty;

        /// <summary>
        /// 文件编码格式
        /// </summary>
        private System.Text.Encoding logEncoding = System.Text.Encoding.UTF8;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="logIdentity">模块标识</param>
        public Logger(ELogIdentify logIdentity)
        {
            try
            {
                //读取配置文件
                Configuration config = new Configuration(EnvironmentUtil.GetFullPath(Constans.UTILLOG_XMLNAME));

                System.Collections.Hashtable logConfig = config.GetSection(logIdentity.ToString());
                // Returning here leaves writeLog null, so this logger drops every message without
                // notice.
                if (logConfig == null || logConfig.Count < 0)
                {
                    return;
                }

                if (logConfig.ContainsKey("FilePath"))
                {
                    filePath = logConfig["FilePath"].ToString();
                }

                if (logConfig.ContainsKey("FileName"))
                {
                    fileName = logConfig["FileName"].ToString();
                }

                // Both values are replaced together when either is missing, so a configured path
                // without a name still falls back to the default directory.
                if (string.IsNullOrEmpty(filePath) || string.IsNullOrEmpty(fileName))
                {
                    filePath = Constans.UTILLOG_FILEPATH;
                    fileName = Constans.UTILLOG_FILENAME;
                }

                // If this key is absent, elogType keeps its zero default, Day. Likewise eLogLevel
                // stays Fatal when LogLevel is absent, so only Fatal messages pass the level
                // check.
                if (logConfig.ContainsKey("LogType"))
                {
                    elogType = (ELogType)ConvertType.StrToInt(logConfig["LogType"].ToString(),
                        (int)ELogType.Month);
                }

                if (logConfig.ContainsKey("LogLevel"))
                {
                    eLogLevel = (ELogLevel)ConvertType.StrToInt(logConfig["LogLevel"].ToString(),
                        (int)ELogLevel.Info);
                }

                // This must run after fileName is final, because the dated suffix is appended to
                // it.
                fileModuleName = GetFileFormateName(elogType);

                writeLog = new WriteLog(filePath, fileModuleName);
            }
            catch (Exception e)
            {
                // Errors are only printed to the console, and the logger is still created;
                // writeLog is null if the failure came before it was assigned.
                Console.WriteLine(e.Message);
            }
        }

        #region 根据日志类型生成文件的后缀名
        /// <summary>
        /// 获取一周的第一天，周一为第一天
        /// </summary>
        /// <param name="datetime"></param>
        /// <returns></returns>
        private DateTime GetFirstDayofWeek(DateTime datetime)
        {
            // DayOfWeek counts Sunday as 0; this maps Monday to 0 and Sunday to 6. For example, a
            // Wednesday (3) becomes 2, and AddDays(-2) lands on Monday.
            int day = (int)datetime.DayOfWeek;
            if (day == 0)
            {
                day = 6;
            }
            else
            {
                day--;
            }
            int count = -1 * day;
            DateTime firstDayofWeek = datetime.AddDays(count);
            return firstDayofWeek;
        }


        /// <summary>
        /// 获取一周的最后一天
        /// </summary>
        /// <param name="datetime"></param>
        /// <returns></returns>
        private DateTime GetLastDayofWeek(DateTime datetime)
        {

            int day = (int)datetime.DayOfWeek;
            int count = 0;
            // Sunday (0) is already the last day. Otherwise a Wednesday (3) moves forward 7 - 3 =
            // 4 days to Sunday.
            if (day != 0)
            {
                count = 7 - day;
            }
            DateTime lastDayofWeek = datetime.AddDays(count);
            return lastDayofWeek;
        }

        /// <summary>
        /// 各个日志类别文件名后缀生成器
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        private string GetFileFormateName(ELogType type)
        {
            DateTime date = DateTime.Now;
            string formate = "";
            string dateText = "";
            switch (type)
            {
                case ELogType.Day:
                    // The quoted '.log' is a literal inside the format, so this case yields eight
                    // date digits followed by ".log". The full name is the base name followed by
                    // this text.
                    formate = "yyyyMMdd'.log'";
                    dateText = date.ToString(formate);
                    break;
                case ELogType.Week:
                    DateTime firstDay = GetFirstDayofWeek(date);
                    DateTime lastDay = GetLastDayofWeek(date);
                    formate = "yyyyMMdd";
                    // Week files are named by their Monday and Sunday dates joined by a hyphen, so
                    // every day of one week maps to the same file.
                    dateText = string.Format("{0}-{1}.log", firstDay.ToString(formate), lastDay.ToString(formate));
                    break;
                case ELogType.Month:
                    formate = "yyyyMM'.log'";
                    dateText = date.ToString(formate);
                    break;
                case ELogType.Year:
                    formate = "yyyy'.log'";
                    dateText = date.ToString(formate);
                    break;
            }
            // A value not listed in the switch leaves dateText empty, and the bare base name is
            // used.
            return string.Format("{0}{1}", fileName, dateText);
        }
        #endregion

        /// <summary>
        /// 日志的写出
        /// </summary>
        /// <param name="strInfo">日志信息</param>
        /// <param name="eLogLevel">级别</param>
        private void Write(string strInfo, ELogLevel eLogLevel)
        {
            if (writeLog == null)
            {
                return;
            }
            if (string.IsNullOrEmpty(strInfo))
            {
                return;
            }

            // 如果设置的日志级别大于系统的则不输出
            if (eLogLevel > this.eLogLevel)
            {
                return;
            }

            //如果时间跨天，那么生成一个新的文件存储日志
            if (DateTime.Now.Date != this.createFileTime.Date)
            {
                this.createFileTime = DateTime.Now;
                this.fileModuleName = this.GetFileFormateName(this.elogType);
                this.writeLog.FileName = this.fileModuleName;
            }

            LogInfoVO logInfo = new LogInfoVO();
            logInfo.LogContent = strInfo;

            //获取方法调用的位置以及行数
            //赋值
            //ErrorLocation:[文件名:]xxxx [方法:]xxxx [行数:]xxx
            StackTrace trace = new StackTrace(new StackFrame(2, true));
            StackFrame frame = trace.GetFrame(0);
            logInfo.ErrorLocation = string.Format("[文件名:]{0}\r\n[函数:]{1}\r\n[行数:]{2}",
               frame.GetFileName(),
               frame.GetMethod(),
               frame.GetFileLineNumber());

            writeLog.WriteLogInfo(logInfo, this.logEncoding);
        }

        /// <summary>
        /// 写严重错误信息
        /// </summary>
        /// <param name="strInfo"></param>
        public void Fatal(string strInfo)
        {
            Write(strInfo, ELogLevel.Fatal);
        }

        /// <summary>
        /// 写错误信息
        /// </summary>
        /// <param name="strInfo"></param>
        public void Error(string strInfo)
        {
            Write(strInfo, ELogLevel.Error);
        }

        /// <summary>
        /// 写错误警告
        /// </summary>
        /// <param name="strInfo"></param>
        public void Warn(string strInfo)
        {
            Write(strInfo, ELogLevel.Warn);
        }

        /// <summary>
        /// 写普通信息
        /// </summary>
        /// <param name="strInfo"></param>
        public void Info(string strInfo)
        {
            Write(strInfo, ELogLevel.Info);
        }

        /// <summary>
        /// 写调试信息
        /// </summary>
        /// <param name="strInfo"></param>
        public void Debug(string strInfo)
        {
            Write(strInfo, ELogLevel.Debug);
        }
    }
}
