/*
 * Holds static settings shared across the bill view: two refresh times and a system code-to-name
 * map that BillForm fills.
 */
using System.Collections.Generic;

namespace BillView
{
    class Config
    {
        /// <summary>
        /// tab页刷新时间
        /// </summary>
        public static int TabpageRefreshTime = 20000;
        /// <summary>
        /// 按钮点击后等待时间
        /// </summary>
        public static int ButtonRefreshTime = 1000;

        /// <summary>
        /// Starts empty; BillForm.AddSystemName adds its six code-to-name entries.
        /// </summary>
        public static Dictionary<string, string> SysNameDic = new Dictionary<string, string>();
    }
}
