/*
 * Holds refresh intervals for the trade view as static values with built-in defaults.
 * InitConfigInfo overwrites them from the "Trade" section of an XML file, applying each key only
 * when it is present, so missing keys keep their defaults. HQRefreshTime and SysTimeRefreshTime
 * are kept in milliseconds, while the file gives them in seconds.
 */
using System;
using System.Linq;
using System.Collections;
using System.Windows.Forms;
using UtilFile.XML;

using UtilCommon;
using UtilLog;

using QuoteService;
using QuoteService.VO;

using QuoteTradeView.QuoteEnum;



namespace QuoteTradeView
{
    public class Config
    {
        public static double TabpageRefreshTime = 20;

        public static double ButtonRefreshTime = 5;
      
        /// <summary>
        /// Milliseconds; a file value of 2 becomes 2000.
        /// </summary>
        public static double HQRefreshTime = 1000;//行情刷新时长 1秒

        public static double SysTimeRefreshTime = 1000;//系统时间刷新时长 1秒
        
        public static double MemberRefreshtime = 3;//会员信息刷新频率 3秒

        public static double RefreshHQMaxTime = 5;       

     
        /// <summary>
        /// 初始化配置文件信息
        /// </summary>
        public static void InitConfigInfo()
        {
            try
            {
                Configuration xmlFile = new Configuration("QuoteModule/Config/QuoteTradeConfig.xml");

                Hashtable table = xmlFile.GetSection("Trade");

                // Each key is checked with Contains first, so a missing key keeps its default
                // instead of calling ToString on the null that the Hashtable indexer returns.
                if (table.Contains("TabpageRefreshTime"))
                {
                    TabpageRefreshTime = ConvertType.StrToInt(table["TabpageRefreshTime"].ToString());
                }
                if (table.Contains("ButtonRefreshTime"))
                {
                    ButtonRefreshTime = ConvertType.StrToInt(table["ButtonRefreshTime"].ToString());
                }
                if (table.Contains("HQRefreshTime"))
                {
                    // Only these two settings are scaled by 1000, turning seconds into
                    // milliseconds, e.g. 3 becomes 3000.
                    HQRefreshTime = ConvertType.StrToInt(table["HQRefreshTime"].ToString())*1000;
                }
                if (table.Contains("SysTimeRefreshTime"))
                {
                    SysTimeRefreshTime = ConvertType.StrToInt(table["SysTimeRefreshTime"].ToString())*1000;
                }
                if (table.Contains("MemberRefreshtime"))
                {
                    MemberRefreshtime = ConvertType.StrToInt(table["MemberRefreshtime"].ToString());
                }
                if (table.Contains("RefreshHQMaxTime"))
                {
                    RefreshHQMaxTime = ConvertType.StrToInt(table["RefreshHQMaxTime"].ToString());
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown. Settings assigned before the failure
                // keep their new values, and the rest keep their defaults.
                QuoteService.QuoteMemoryData.GetInstance().QuoteLogger.Error("初始化报价交易配置文件出错，错误原因：" + ex.Message);
            }
        }


    }
}
