/*
 * Holds the trade view's refresh intervals, query and operation node lists, and module settings as
 * static fields, with built-in defaults in milliseconds. InitConfigInfo reads the "Trade" section
 * of an XML file and overwrites a field only when its key is present, converting second values to
 * milliseconds. Fields whose keys are absent keep their defaults. If reading or parsing throws,
 * the error is logged, fields set before the failure keep their new values, and later ones stay at
 * their defaults.
 */
using System;
using System.Collections;
using IssueService;

namespace IssueTradeView
{
    class Config
    {
        /// <summary>
        /// Defaults are in milliseconds, so 20 * 1000 is 20 seconds.
        /// </summary>
        public static int TabpageRefreshTime = 20 * 1000; //TabPager刷新时间间隔
        public static int ButtonRefreshTime = 5 * 1000;   //Button状态刷新时间间隔

        public static int HQRefreshTime = 2 * 1000;    //行情基本信息刷新时间间隔
        public static int SysTimeRefreshTime = 1 * 60 * 1000;	//定时获取系统时间刷新时间间隔
        public static int FirmInfoRefreshTime = 2000;  //机构信息刷新时间间隔
        /// <summary>
        /// Declared as a double, but InitConfigInfo casts the loaded value to int before storing
        /// it.
        /// </summary>
        public static double SysStatusRefreshTime = 1 * 60 * 1000; //系统状态刷新时间间隔

        public static int RefreshTime = 5 * 1000;	//字段型份额之间的轮询时间

        //发售交易查询类型节点名列表
        public static String queryNodes = "BuyCommodity;SellCommodity;MarketBuy;MarketSell;PreOrderBuy;PreOrderSell;FirmInfo;HoldDetail;OrderQuery;Revoked;TradeDetailQuery;TradeOrderQuery;TradeSum;UnTradeOrderQuery;CommodityDetail";
        //发售交易操作类型节点名列表
        public static String operatorNodes = "IssueTrustplanQuery;IssueTrustApplyQuery;IssueCommodityQuery;IssuePurchaseOrderQuery;IssuePurchaseTradeQuery;IssueRatioAssignQuery;IssueRatioTradeQuery;IssuePecAssignQuery;IssuePecTradeQuery;ReissueCommodityQuery;ReissueApplyQuery;ReissueTradeQuery;IssueDeliveryQuery;IssueTransferQuery";

        /// <summary>
        /// 全面预约买入的表格的行数
        /// </summary>
        public static int MaxPreCount = 20;

        /// <summary>
        /// Stays null until InitConfigInfo finds a ModuleNO key, since the field name is spelled
        /// differently from that key.
        /// </summary>
        public static string modlueNO;
        /// <summary>
        /// Stays null until a SetHQTrade key is read, and is stored as raw text.
        /// </summary>
        public static String SetHQTrade;

        //当前服务器系统时间
        public static DateTime realTime;
        /// <summary>
        /// 初始化发售交易配置文件
        /// </summary>
        public static void InitConfigInfo()
        {
            try
            {
                UtilFile.XML.Configuration configuration = new UtilFile.XML.Configuration("ISSUEModule/Config/IssueTradeConfig.xml");
                // Every key read below must be in this section, and keys are matched by exact name
                // through Hashtable.Contains.
                Hashtable table = configuration.GetSection("Trade");

                if (table.Contains("TabpageRefreshTime"))
                {
                    // The file gives whole seconds, parsed as an integer, so a value of 20 becomes
                    // 20000 ms.
                    TabpageRefreshTime = UtilCommon.ConvertType.StrToInt(table["TabpageRefreshTime"].ToString()) * 1000;
                }

                if (table.Contains("ButtonRefreshTime"))
                {
                    ButtonRefreshTime = UtilCommon.ConvertType.StrToInt(table["ButtonRefreshTime"].ToString()) * 1000;
                }

                if (table.Contains("HQRefreshTime"))
                {
                    // The value is parsed as a double so fractional seconds work: 1.5 gives 1500
                    // ms, and the cast to int drops anything below a millisecond.
                    HQRefreshTime = (int)(UtilCommon.ConvertType.StrToDouble(table["HQRefreshTime"].ToString()) * 1000);
                }

                if (table.Contains("SysTimeRefreshTime"))
                {
                    SysTimeRefreshTime = (int)(UtilCommon.ConvertType.StrToDouble(table["SysTimeRefreshTime"].ToString()) * 1000);
                }

                if (table.Contains("FirmInfoRefreshTime"))
                {
                    FirmInfoRefreshTime = (int)(UtilCommon.ConvertType.StrToDouble(table["FirmInfoRefreshTime"].ToString()) * 1000);
                }

                if (table.Contains("SysStatusRefreshTime"))
                {
                    SysStatusRefreshTime = (int)(UtilCommon.ConvertType.StrToDouble(table["SysStatusRefreshTime"].ToString()) * 1000);
                }

                if (table.Contains("RefreshTime"))
                {
                    // Converted to milliseconds like the others, so a file value of 5 yields 5000,
                    // matching the default.
                    RefreshTime = UtilCommon.ConvertType.StrToInt(table["RefreshTime"].ToString()) * 1000;
                }

                if (table.Contains("ModuleNO"))
                {
                    modlueNO = table["ModuleNO"].ToString();
                }

                if (table.Contains("SetHQTrade"))
                {
                    SetHQTrade = table["SetHQTrade"].ToString();
                }
            }
            catch (Exception e)
            {
                // The exception is not rethrown, so startup continues with whatever values are set
                // at that point.
                IssueMemoryData.GetInstance().IssueLogger.Error("初始化发售交易配置文件出错，错误原因：" + e.Message);
            }
        }
    }
}
