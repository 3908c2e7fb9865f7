namespace UtilSendMessage.Enum
{
    /// <summary>
    /// 收发消息的窗口名。接收方用 UtilSendMessage.AddHwnd 以此名登记自己的句柄。
    /// </summary>
    public enum EFormName
    {
        /// <summary>主程序主窗口（模块发送状态、时间等）</summary>
        Main,
        /// <summary>主程序主窗体</summary>
        MainForm,
        /// <summary>交易主界面（QuoteTradeView 的 MainForm 以此登记）</summary>
        MainView,
        /// <summary>主程序标题栏窗口</summary>
        TitleForm,
        /// <summary>仓单模块窗口</summary>
        BillView,
        /// <summary>发行交易窗口（IssueTradeView 的 IssueTrade 以此登记）</summary>
        IssueTrade,
        /// <summary>行情窗口</summary>
        EHQFormName,
        /// <summary>交易系统窗口（发行模块向行情发消息时的发送方）</summary>
        ESSISTEMFORM,
        /// <summary>实时分析窗口</summary>
        RealTimeAnalyzeForm
    }
}
