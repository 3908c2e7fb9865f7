namespace ReactService.Enum
{
    /// <summary>
    /// 平仓方式
    /// </summary>
    public enum ECloseMode
    {
        /// <summary>
        /// Starts at 1, so the default 0 is not a close mode.
        /// </summary>
        UnSpecific = 1,
        Specific = 2
    }
}
