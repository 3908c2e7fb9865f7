/*
 * Loads the issue trade module's settings from an INI file into public static fields, which other
 * code reads as shared, process-wide state. InitIssueSetInfo picks one file: a per-user copy named
 * after the current user's ID when it exists, and a shared file otherwise. It then reads keys from
 * four sections (SystemParameter, PriceQtyStrategy, SpeedyStrategy, SoundStrategy) and converts
 * each one to a short, int, long or double, passing a fallback value. Until InitIssueSetInfo runs,
 * the fields hold their initializer values. Each call overwrites all of them from whichever file
 * is chosen at that moment.
 */
namespace IssueTradeView.Library
{
    /// <summary>
    /// Has no instance state and every member is static, so all callers share one set of values and
    /// a change made by any caller is seen by all.
    /// </summary>
    internal class IssueSetInfo
    {
        /// <summary>
        /// 初始化参数设置信息
        /// </summary>
        public static void InitIssueSetInfo()
        {
            // The user ID comes from the shared current-user record, so this method relies on that
            // record having been filled before it runs; the ID becomes the prefix of the per-user
            // file name.
            string szUserID = SYSCommon.CommonMemoryData.GetInstance().GetCurUserInfo().UserID;
            UtilFile.INI.IniFile objIni;
            //优先读取用户目录下的设置
            if (System.IO.File.Exists(UtilCommon.EnvironmentUtil.GetFullPath("ISSUEModule/Config/" + szUserID + "_ISSUETradeSet.ini")))
            {
                // The per-user file is used in full: when it exists the shared file is never
                // opened, so a key missing from the user's file takes the converter fallback below
                // rather than the shared file's value. For user ID U01 the path is
                // ISSUEModule/Config/U01_ISSUETradeSet.ini, resolved by GetFullPath.
                objIni = new UtilFile.INI.IniFile(UtilCommon.EnvironmentUtil.GetFullPath("ISSUEModule/Config/" + szUserID + "_ISSUETradeSet.ini"));
            }
            else
            {
                // Fallback when no per-user file exists, so every user without their own file
                // reads the same settings.
                objIni = new UtilFile.INI.IniFile(UtilCommon.EnvironmentUtil.GetFullPath("ISSUEModule/Config/ISSUETradeSet.ini"));
            }
            //系统设置
            IssueSetInfo.initGUI = UtilCommon.ConvertType.StrToShort(objIni.IniReadValue("SystemParameter", "InitGUI"), 0);
            // The second argument to each converter is passed as the value to use when the key's
            // text gives no number; for OrderType that value is 1.
            IssueSetInfo.orderType = UtilCommon.ConvertType.StrToShort(objIni.IniReadValue("SystemParameter", "OrderType"), 1);
            IssueSetInfo.calculationBuyCount = UtilCommon.ConvertType.StrToShort(objIni.IniReadValue("SystemParameter", "CalculationBuyCount"), 0);
            // LockTime and WrongCount are read as int, unlike the short switches around them, so
            // they can hold larger counts; their fallbacks are 12 and 30.
            IssueSetInfo.lockTime = UtilCommon.ConvertType.StrToInt(objIni.IniReadValue("SystemParameter", "LockTime"), 12);
            IssueSetInfo.wrongCount = UtilCommon.ConvertType.StrToInt(objIni.IniReadValue("SystemParameter", "WrongCount"), 30);
            IssueSetInfo.doubleSwith = UtilCommon.ConvertType.StrToShort(objIni.IniReadValue("SystemParameter", "DoubleSwith"), 0);

            //数量价格策略
            IssueSetInfo.useQtyLimit = UtilCommon.ConvertType.StrToShort(objIni.IniReadValue("PriceQtyStrategy", "UseQtyLimit"), 0);
            // Read as a long, so the quantity cap can go beyond the int range; the fallback passed
            // here is 10000000.
            IssueSetInfo.qtyUpperLimit = UtilCommon.ConvertType.StrToLong(objIni.IniReadValue("PriceQtyStrategy", "QtyUpperLimit"), 10000000);
            IssueSetInfo.defaultBuyPrice = UtilCommon.ConvertType.StrToShort(objIni.IniReadValue("PriceQtyStrategy", "DefaultBuyPrice"), 1);
            // Price type and count display for buying and selling are read as four separate keys,
            // so buy and sell can be set differently.
            IssueSetInfo.defaultBuyCount = UtilCommon.ConvertType.StrToShort(objIni.IniReadValue("PriceQtyStrategy", "DefaultBuyCount"), 0);
            IssueSetInfo.defaultSellPrice = UtilCommon.ConvertType.StrToShort(objIni.IniReadValue("PriceQtyStrategy", "DefaultSellPrice"), 1);
            IssueSetInfo.defaultSellCount = UtilCommon.ConvertType.StrToShort(objIni.IniReadValue("PriceQtyStrategy", "DefaultSellCount"), 0);

            //交易速度策略
            IssueSetInfo.orderShowDialog = UtilCommon.ConvertType.StrToShort(objIni.IniReadValue("SpeedyStrategy", "OrderShowDialog"), 0);
            // Order and revoke prompts each have three independent keys (before, on success, on
            // failure), read one by one with fallback 0.
            IssueSetInfo.orderSuccessShowDialog = UtilCommon.ConvertType.StrToShort(objIni.IniReadValue("SpeedyStrategy", "OrderSuccessShowDialog"), 0);
            IssueSetInfo.orderFailureShowDialog = UtilCommon.ConvertType.StrToShort(objIni.IniReadValue("SpeedyStrategy", "OrderFailureShowDialog"), 0);
            IssueSetInfo.revokeShowDialog = UtilCommon.ConvertType.StrToShort(objIni.IniReadValue("SpeedyStrategy", "RevokeShowDialog"), 0);
            IssueSetInfo.revokeSuccessShowDialog = UtilCommon.ConvertType.StrToShort(objIni.IniReadValue("SpeedyStrategy", "RevokeSuccessShowDialog"), 0);
            IssueSetInfo.revokeFailureShowDialog = UtilCommon.ConvertType.StrToShort(objIni.IniReadValue("SpeedyStrategy", "RevokeFailureShowDialog"), 0);
            IssueSetInfo.clickHQFillOrderPrice = UtilCommon.ConvertType.StrToShort(objIni.IniReadValue("SpeedyStrategy", "ClickHQFillOrderPrice"), 0);
            IssueSetInfo.tradeReturnYN = UtilCommon.ConvertType.StrToShort(objIni.IniReadValue("SpeedyStrategy", "TradeReturnYN"), 0);
            // PopStay is the only setting read as a double, so a fractional value such as 2.5 is
            // kept rather than cut to a whole number.
            IssueSetInfo.popStay = UtilCommon.ConvertType.StrToDouble(objIni.IniReadValue("SpeedyStrategy", "PopStay"), 5);
            IssueSetInfo.setFocusYN = UtilCommon.ConvertType.StrToShort(objIni.IniReadValue("SpeedyStrategy", "SetFocusYN"), 0);
            // SetFocusYN and SetFocus, like ClearOrderInfoYN and ClearOrderInfo below, are a
            // switch and its detail stored under two separate keys, so editing one in the file
            // leaves the other unchanged.
            IssueSetInfo.setFocus = UtilCommon.ConvertType.StrToShort(objIni.IniReadValue("SpeedyStrategy", "SetFocus"), 0);
            IssueSetInfo.clearOrderInfoYN = UtilCommon.ConvertType.StrToShort(objIni.IniReadValue("SpeedyStrategy", "ClearOrderInfoYN"), 0);
            IssueSetInfo.clearOrderInfo = UtilCommon.ConvertType.StrToShort(objIni.IniReadValue("SpeedyStrategy", "ClearOrderInfo"), 0);
            // CloseMode falls back to 1 when its key gives no number.
            IssueSetInfo.closeMode = UtilCommon.ConvertType.StrToShort(objIni.IniReadValue("SpeedyStrategy", "CloseMode"), 1);

            // 声音策略
            IssueSetInfo.openClose = UtilCommon.ConvertType.StrToShort(objIni.IniReadValue("SoundStrategy", "OpenClose"), 0);
            // SoundSource falls back to 1, the system-sound choice according to the field's own
            // comment.
            IssueSetInfo.soundSource = UtilCommon.ConvertType.StrToShort(objIni.IniReadValue("SoundStrategy", "SoundSource"), 1);
        }

        /// <summary>
        /// Gui初始化 0默认，1保留
        /// </summary>
        public static short initGUI = 0;

        /// <summary>
        /// 报单类型
        /// </summary>
        public static short orderType = 1;

        /// <summary>
        ///费用计算，应买数量取小0，最大值1
        /// </summary>
        public static short calculationBuyCount = 0;

        /// <summary>
        /// 交易锁定时间
        /// </summary>
        public static int lockTime = 12;

        /// <summary>
        /// 错单3次（30次）后交易锁定
        /// </summary>
        public static int wrongCount = 30;

        /// <summary>
        /// 双击下单
        /// </summary>
        public static short doubleSwith = 0;

        /// <summary>
        /// 设置数量上限是否启用(0 不启用,1 启用)
        /// </summary>
        public static short useQtyLimit = 0;

        /// <summary>
        /// 最大数量
        /// </summary>
        public static long qtyUpperLimit = 1000000;

        /// <summary>
        /// 买入价格类型
        /// </summary>
        public static short defaultBuyPrice = 1;

        /// <summary>
        ///买入数量显示：0默认，1保留
        /// </summary>
        public static short defaultBuyCount = 0;

        /// <summary>
        /// 卖出价格类型
        /// </summary>
        public static short defaultSellPrice = 1;

        /// <summary>
        /// 卖出数量显示
        /// </summary>
        public static short defaultSellCount = 0;

        #region 交易速度策略
        /// <summary>
        /// 弹出交易提示框:0别出,1弹出
        /// </summary>
        public static short orderShowDialog = 0;

        /// <summary>
        /// 成功弹出交易提示框:0别出,1弹出
        /// </summary>
        public static short orderSuccessShowDialog = 0;

        /// <summary>
        ///失败弹出确认框:0别出,1弹出
        /// </summary>
        public static short orderFailureShowDialog = 0;

        /// <summary>
        /// 弹出交易提示框:0别出,1弹出
        /// </summary>
        public static short revokeShowDialog = 0;

        /// <summary>
        /// 成功弹出交易提示框:0别出,1弹出
        /// </summary>
        public static short revokeSuccessShowDialog = 0;

        /// <summary>
        ///失败弹出确认框:0别出,1弹出
        /// </summary>
        public static short revokeFailureShowDialog = 0;

        /// <summary>
        /// 点击行情填入委托价格
        /// </summary>
        public static short clickHQFillOrderPrice = 0;

        /// <summary>
        /// 委托成功清空股票代码
        /// </summary>
        public static short tradeReturnYN = 0;

        /// <summary>
        /// 弹出窗口停留时间
        /// </summary>
        public static double popStay = 5;

        /// <summary>
        /// 委托窗口光标设置项：到可用数量:0设置焦点,1不设置焦点
        /// </summary>
        public static short setFocusYN = 0;

        /// <summary>
        /// 委托窗口光标设置:可用数量0，买入1，卖出2，撤单3
        /// </summary>
        public static short setFocus = 0;

        /// <summary>
        /// 光标清空设置:0开1关
        /// </summary>
        public static short clearOrderInfoYN = 0;

        /// <summary>
        ///光标清空设置:查询0不清1清,买入卖出1不清2清,撤单1不清
        /// </summary>
        public static short clearOrderInfo = 0;

        /// <summary>
        /// 个股关闭方式（买模式1卖模式2撤单模式4）
        /// </summary>
        public static short closeMode = 1;
        #endregion

        #region 声音策略
        /// <summary>
        /// 打开关闭:0=开,1=关
        /// </summary>
        public static short openClose = 0;

        /// <summary>
        /// 声音来源（1系统声音，2自定义）
        /// </summary>
        public static short soundSource = 0;
        #endregion
    }
}
