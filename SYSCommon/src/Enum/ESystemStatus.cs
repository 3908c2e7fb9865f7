namespace SYSCommon.Enum
{
    /// <summary>
    /// 交易系统状态，数值即服务器的状态码
    /// </summary>
    public enum ESystemStatus
    {
        /// <summary>
        /// 初始化完成
        /// </summary>
        INIT = 0,
        /// <summary>
        /// 闭市
        /// </summary>
        CloseMarket = 1,
        /// <summary>
        /// 结算中
        /// </summary>
        END = 2,
        /// <summary>
        /// 结算完成
        /// </summary>
        CLOSED_RISK = 3,
        /// <summary>
        /// 暂停交易
        /// </summary>
        Stuby = 4,
        /// <summary>
        /// 交易中
        /// </summary>
        On = 5,
        /// <summary>
        /// 休市
        /// </summary>
        Select = 6,
        /// <summary>
        /// 已闭市
        /// </summary>
        RetailClose = 7,
        /// <summary>
        /// 风控中
        /// </summary>
        RISK = 10,
        /// <summary>
        /// 开市
        /// </summary>
        Run = 11,
        /// <summary>
        /// 异步初始化完成
        /// </summary>
        ACYNCINITFINISHED = 12,
        /// <summary>
        /// 切换会话开始
        /// </summary>
        SWITCHSESSIONSTART = 13,
        /// <summary>
        /// 未连接
        /// </summary>
        NotCon = 14,
        /// <summary>
        /// 未登录
        /// </summary>
        NotLogin = 15
    }
}
