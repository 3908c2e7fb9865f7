namespace IssueService
{
    /// <summary>
    /// 常量类
    /// </summary>
    public class Constans
    {
        /// <summary>
        /// 保存成交应答数据最大条数
        /// </summary>
        public const int MAX_TRADECOUNT = 500;
        /// <summary>
        /// 保存委托应答数据最大条数
        /// </summary>
        public const int MAX_ORDERCOUNT = 500;
        /// <summary>
        /// 当前成交应答数据保存文件
        /// </summary>
        public const string TRADEBUFFER = "issueTradeBuffer.buf";
        /// <summary>
        /// 当前委托应答数据保存文件
        /// </summary>
        public const string ORDERBUFFER = "orderBuffer.buf";
        /// <summary>
        /// 续传尝试间隔
        /// </summary>
        public const int TRYINTERVAL = 1000;
        /// <summary>
        /// 续传尝试次数
        /// </summary>
        public const int TRYCOUNT = 4;
    }
}
