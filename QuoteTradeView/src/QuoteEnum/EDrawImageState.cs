namespace QuoteTradeView.QuoteEnum
{
    /// <summary>
    /// 画图状态
    /// </summary>
    public enum EDrawImageState
    {
        /// <summary>
        /// 渐变层
        /// </summary>
        DrawIS1 = 16,
        /// <summary>
        /// 边框层
        /// </summary>
        DrawIS2 = 32,
        /// <summary>
        /// 渲染层
        /// </summary>
        DrawIS3 = 48
    }
}
