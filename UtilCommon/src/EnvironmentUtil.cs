/*
 * Turns a path relative to the application's base directory into a full path for the current
 * platform.
 */
using System;
using System.IO;

namespace UtilCommon
{
    /// <summary>
    /// 运行环境相关的方法
    /// </summary>
    public static class EnvironmentUtil
    {
        /// <summary>
        /// 取得相对于程序目录的完整路径
        /// </summary>
        /// <param name="relativePath">相对路径（可用\或/分隔）</param>
        public static string GetFullPath(string relativePath)
        {
            // Both separator kinds become the platform's separator, and null gives the base
            // directory itself. Path.Combine returns the second path alone when that path is
            // rooted.
            string path = (relativePath ?? string.Empty).Replace('\\', Path.DirectorySeparatorChar).Replace('/', Path.DirectorySeparatorChar);
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, path);
        }
    }
}
