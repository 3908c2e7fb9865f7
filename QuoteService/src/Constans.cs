namespace QuoteService
{
    /// <summary>
    /// QuoteCONFIGNAME and DeliveryCONFIGNAME name the same Quote.xml, so quote and delivery
    /// settings share one file. Both buffer files hold at most 500 records each.
    /// </summary>
    public class Constans
    {
        /// <summary>
        /// 静态分段查询条数,用于客户端控制用户界面一次显示数据条数
        /// </summary>
        public const int MuchQueryCount = 4;
        /// <summary>
        /// 延迟时间戳
        /// </summary>
        public const int DelayTime = 1000;
        /// <summary>
        /// 配置文件目录
        /// </summary>
        public const string ErrorCONFIGPATH = "QuoteModule/Config/";
        /// <summary>
        /// 行情配置文件
        /// </summary>
        public const string QuoteCONFIGNAME = "Quote.xml";
        /// <summary>
        /// 交割配置文件
        /// </summary>
        public const string DeliveryCONFIGNAME = "Quote.xml";
        /// <summary>
        /// 交割记录缓存文件
        /// </summary>
        public const string TRADEBUFFER = "trade.buf";
        /// <summary>
        /// 委托记录缓存文件
        /// </summary>
        public const string ORDERBUFFER = "quoteOrder.buf";
        /// <summary>
        /// 委托时间缓存文件
        /// </summary>
        public const string ORDERTIMEBUFFER = "quoteOrdertime.buf";
        /// <summary>
        /// 交割记录文件最大条数
        /// </summary>
        public const int MAX_TRADECOUNT = 500;
        /// <summary>
        /// 委托记录文件最大条数
        /// </summary>
        public const int MAX_ORDERCOUNT = 500;
    }
}
