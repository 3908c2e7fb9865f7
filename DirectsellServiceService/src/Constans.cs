namespace DirectsellService
{
    ///<summary>
    ///消息值常量值对象定义，定义所有消息值的常量值。
    ///</summary>
    public class Constans
    {
        ///<summary>
        ///定义成交单缓冲文件名（各模块各用自己的名字，互不读取、删除对方的缓存）。
        ///</summary>
        public const string TRADEBUFFER = "directsellTradeBuffer.buf";
    }
}
