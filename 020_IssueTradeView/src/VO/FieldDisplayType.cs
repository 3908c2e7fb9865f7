namespace IssueTradeView.VO
{
    /// <summary>
    /// ColItemInfo.DisplayType的取值
    /// </summary>
    public static class FieldDisplayType
    {
        /// <summary>
        /// 显示
        /// </summary>
        public const short Visiable = 0;

        /// <summary>
        /// 始终显示，不出现在列菜单中
        /// </summary>
        public const short Default = 2;
    }
}
