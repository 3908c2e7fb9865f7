namespace TimebargainService
{
    ///<summary>
    ///消息值常量值对象定义，定义所有消息值的常量值。
    ///</summary>
    public class Constans
    {
        ///<summary>
        ///定义成交单的最大保存条数。
        ///</summary>
        public const int MAX_TRADECOUNT = 500;


        ///<summary>
        ///定义委托单的最大保存条数。
        ///</summary>
        public const int MAX_ORDERCOUNT = 500;

        ///<summary>
        ///定义成交单缓冲文件名。
        ///</summary>
        public const string TRADEBUFFER = "timebargainTradeBuffer.buf";

        ///<summary>
        ///定义委托单缓冲文件名。
        ///</summary>
        public const string ORDERBUFFER = "orderBuffer.buf";

        ///<summary>
        ///指定重试间隔时间 （即一次重试失败后过多长时间再进行下次动作）
        ///</summary>
        public const int TRYINTERVAL = 1000;

        ///<summary>
        ///指定重试次数
        ///</summary>
        public const int TRYCOUNT = 4;
    }
}
