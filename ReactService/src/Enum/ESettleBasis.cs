namespace ReactService.Enum
{
    /// <summary>
    /// 开平仓
    /// </summary>
    public enum ESettleBasis
    {
        /// <summary>
        /// Starts at 1, so the default 0 is neither open nor close.
        /// </summary>
        Open = 1,
        Close = 2
    }
}
