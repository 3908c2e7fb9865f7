namespace QuoteTradeView.VO
{
    /// <summary>
    /// 列显示类型（成交列菜单用），取值同 EColumnDisplayType
    /// </summary>
    public enum EDisplayType
    {
        /// <summary>
        /// 总是显示
        /// </summary>
        Always = 0,
        /// <summary>
        /// 不显示
        /// </summary>
        Off = 2
    }
}
