namespace UtilSendMessage.Enum
{
    /// <summary>
    /// 消息号（MessageInfoVO.MessageType，即窗口消息的 Msg），在 WM_USER + 1 (1025) 到 1043 之间。
    /// 各模块有的直接写数字，取值与它们一致：
    /// 1025 行情选中商品（IssueTrade 接收），1027 交易端请求行情（发给 EHQFormName），
    /// 1029 成交通知（IssueTrade 接收），1030 连接状态 "true"/"false"，1031 服务器时间 "日期;时间"，
    /// 1032 系统状态文字，1033 状态栏信息，1040 撤单通知（IssueTrade 接收），1041 打开实时分析，
    /// 1042 交易日变更，1043 断线（IssueTrade 收到后不处理）。
    /// </summary>
    public enum EMessageType
    {
        /// <summary>成交通知，内容为成交信息（1029）</summary>
        TradeSuccess = 1029,
        /// <summary>与交易服务器的连接状态，内容 "true"/"false"（1030）</summary>
        ConnentState = 1030,
        /// <summary>服务器时间，内容 "交易日;时间"（1031）</summary>
        ServerTime = 1031,
        /// <summary>交易系统状态，内容为状态文字（1032）</summary>
        ZenvovelStatus = 1032,
        /// <summary>委托、资金有变化需重新查询，内容不为空时处理（1040）</summary>
        CommunicateError = 1040,
        /// <summary>交易日变更（1042）</summary>
        TradeDayChange = 1042,
        /// <summary>交易系统连接断开、暂停或闭市：停止定时刷新（1043）</summary>
        DataBreak = 1043
    }
}
