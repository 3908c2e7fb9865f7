using System;

namespace IssueService.Enum
{
    /// <summary>
    /// 系统状态枚举
    /// </summary>
    public enum ESystemStatus
    {
        /// <summary>
        /// 初始化完成
        /// </summary>
        InitializationComplete = 0,
        /// <summary>
        /// 结算中
        /// </summary>
        Settling = 2,
        /// <summary>
        /// 结算完成
        /// </summary>
        SettlementComplete = 3,
        /// <summary>
        /// 暂停交易
        /// </summary>
        TradePause = 4,
        /// <summary>
        /// 交易中
        /// </summary>
        Trading = 5,
        /// <summary>
        /// 休市
        /// </summary>
        Rest = 6,
        /// <summary>
        /// 已闭市
        /// </summary>
        TradeClosed = 7
    }
}
