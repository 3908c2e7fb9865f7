using System;

namespace UtilLog.Enum
{
    /// <summary>
    /// 日志模块标识
    /// </summary>
    public enum ELogIdentify
    {
        /// <summary>
        /// 系统框架日志
        /// </summary>
        SysFrame = 0,

        /// <summary>
        /// 新发交易日志
        /// </summary>
        IssueTrade,

        /// <summary>
        /// 分时段交易日志
        /// </summary>
        TimebarginTrade,

        /// <summary>
        /// 连续竞价交易日志
        /// </summary>
        QuoteTrade,

        /// <summary>
        /// 新发行情日志
        /// </summary>
        IssueHQ,

        /// <summary>
        /// 分时段行情日志
        /// </summary>
        TimebarginHQ,

        /// <summary>
        /// 连续竞价行情日志
        /// </summary>
        QuoteHQ,

        /// <summary>
        /// 行情日志（公共日志）
        /// </summary>
        HQ,

        /// <summary>
        /// 统计日志
        /// </summary>
        Report,

        /// <summary>
        /// 票据
        /// </summary>
        Bill,

        /// <summary>
        /// 银行接口
        /// </summary>
        BankInterface,

        /// <summary>
        /// 消息
        /// </summary>
        Message,

        /// <summary>
        /// 用户信息（账户表、最新持仓等等）
        /// </summary>
        UserInfo,

        /// <summary>
        /// 分销交易日志
        /// </summary>
        SaleTrade,

        /// <summary>
        /// 分销行情日志
        /// </summary>
        SaleHQ,

        /// <summary>
        /// 发售回购品种行情日志
        /// </summary>
        ReactHQ,

        /// <summary>
        /// 发售回购品种交易日志
        /// </summary>
        ReactTrade,

        /// <summary>
        /// MEBS交易记录
        /// </summary>
        MebsTrade,

        /// <summary>
        /// MEBS行情记录
        /// </summary>
        MebsHQ,

        /// <summary>
        /// 直销交易日志
        /// </summary>
        DirectsellTrade,

        /// <summary>
        /// 直销行情日志
        /// </summary>
        DirectsellHQ
    }
}
