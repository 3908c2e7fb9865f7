/*
 * Appends formatted LogInfoVO entries to a file built from a directory and a file name, opening
 * and closing the file on every call. Logger changes FileName when its dated name rolls over, and
 * the next write goes to the new file.
 */
using System;
using System.Text;
using System.IO;
using UtilCommon;

namespace UtilLog.Log
{
    /// <summary>
    /// 写日志的类
    /// </summary>
    public class WriteLog
    {
        /// <summary>
        /// 生成文件存放的目录
        /// </summary>
        private string filePath;

        /// <summary>
        /// 文件名称
        /// </summary>
        private string fileName;

        /// <summary>
        /// 创建WriteLog类的实例
        /// </summary>
        public WriteLog(string filePath, string fileName)
        {
            this.filePath = filePath;
            this.fileName = fileName;
        }

        /// <summary>
        /// 写日志信息到磁盘上
        /// </summary>
        /// <param name="logInfo">日志信息</param>
        public void WriteLogInfo(LogInfoVO logInfo, Encoding encoding)
        {
            // If any of these values is missing, the call does nothing and reports nothing.
            if (string.IsNullOrEmpty(fileName))
            {
                return;
            }

            if (string.IsNullOrEmpty(filePath))
            {
                return;
            }

            if (logInfo == null)
            {
                return;
            }


            StreamWriter streamWriter = null;
            try
            {
                //文件不存在就创建在读取,存在就直接在文件后追加内容
                if (!Directory.Exists(filePath))
                {
                    Directory.CreateDirectory(filePath);
                }

                // The path is plain string concatenation, so filePath must end with a separator,
                // as the default "Log\" does.
                string filepath = EnvironmentUtil.GetFullPath(filePath + fileName);
                // Passing true appends to an existing file and creates the file otherwise.
                streamWriter = new StreamWriter(filepath, true, encoding);
                streamWriter.WriteLine(logInfo.ToString());
            }
            catch (Exception e)
            {
                // I/O failures are printed to the console and swallowed, so that entry is lost and
                // the caller is not told.
                Console.WriteLine(e.Message);
            }
            finally
            {
                // This runs on both success and failure, so the file handle is released before the
                // next write reopens the file.
                if (streamWriter != null)
                {
                    streamWriter.Flush();
                    streamWriter.Close();
                    streamWriter.Dispose();
                    streamWriter = null;
                }
            }
        }

        /// <summary>
        /// 生成的文件名
        /// </summary>
        public string FileName
        {
            get { return fileName; }
            set { fileName = value; }
        }

        /// <summary>
        /// 存放的路径
        /// </summary>
        public string FilePath
        {
            get { return filePath; }
            set { filePath = value; }
        }
    }
}
