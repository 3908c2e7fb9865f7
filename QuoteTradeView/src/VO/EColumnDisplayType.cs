namespace QuoteTradeView.VO
{
    /// <summary>
    /// 列显示类型（列配置ini第5项，ColItemInfoVO.DisplayType）；1 为默认不显示、可在菜单中勾选显示
    /// </summary>
    public enum EColumnDisplayType
    {
        /// <summary>
        /// 默认显示
        /// </summary>
        DefaultDisplay = 0,
        /// <summary>
        /// 不显示，菜单中也不列出
        /// </summary>
        NotDisplay = 2
    }
}
