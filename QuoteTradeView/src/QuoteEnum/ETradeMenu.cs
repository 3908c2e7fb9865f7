
namespace QuoteTradeView.QuoteEnum
{
      /// <summary>
    /// 买入按钮事件列表
    /// </summary>
    public enum ETradeMenu
    {
        /// <summary>
        /// 开仓
        /// </summary>
        OpenPrice_S,

        /// <summary>
        /// 平仓
        /// </summary>
        ClosePrice_S,

        /// <summary>
        /// 立即买入
        /// </summary>
        OpenPrice_L

       
    }
}
