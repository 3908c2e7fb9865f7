namespace ReactService.Enum
{
    /// <summary>
    /// 买卖方向
    /// </summary>
    public enum EBuySell
    {
        /// <summary>
        /// Numbering starts at 1, so the default value 0 names no direction.
        /// </summary>
        Buy = 1,
        Sell = 2
    }
}
