/*
 * Maps return codes to local messages, loading the table from Config/SysErrorCode.xml under the
 * program directory on the first lookup and keeping it for later calls.
 */
using System.Collections.Generic;
using UtilCommon;

namespace SYSCommon.Library
{
    /// <summary>
    /// 返回码的本地说明，取自程序目录下的 Config/SysErrorCode.xml
    /// </summary>
    public static class SysErrorCode
    {
        private static Dictionary<string, string> errorCodes;

        /// <summary>
        /// 取得返回码的说明；没有说明时返回 "未知错误(返回码)"
        /// </summary>
        public static string GetErrorMessageByErrorCode(string errorCode)
        {
            // The table loads only while it is null. A failed load leaves an empty table, so the
            // file is not read again and every code gets the unknown-error text.
            if (errorCodes == null)
            {
                try
                {
                    errorCodes = ErrorCodeVisit.GetErrorCodeList(EnvironmentUtil.GetFullPath("Config/SysErrorCode.xml"));
                }
                catch (System.Exception)
                {
                    errorCodes = new Dictionary<string, string>();
                }
            }
            string message;
            if (errorCode != null && errorCodes.TryGetValue(errorCode, out message))
            {
                return message;
            }
            // A null code also ends up here and gives "未知错误()".
            return "未知错误(" + errorCode + ")";
        }
    }
}
