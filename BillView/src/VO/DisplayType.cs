namespace BillView.VO
{
    /// <summary>
    /// ColItemInfoVO.DisplayType的取值（列配置ini第5项）
    /// </summary>
    public static class DisplayType
    {
        /// <summary>
        /// 显示
        /// </summary>
        public const short Visible = 0;

        /// <summary>
        /// 不显示，也不出现在列菜单中
        /// </summary>
        public const short ForceInvisible = 2;
    }
}
