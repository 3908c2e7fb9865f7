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
        /// 内部列：不显示，也不出现在列菜单中（InitDataGridViewColumn 只显示 Visiable 列）
        /// </summary>
        public const short Default = 2;
    }
}
