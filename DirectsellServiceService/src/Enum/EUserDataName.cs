namespace DirectsellService.Enum
{
    /// <summary>
    /// 用户数据名称，ToString() 即 UserDataVO.HtDataInfo 的键
    /// </summary>
    public enum EUserDataName
    {
        /// <summary>
        /// 当日成交数据
        /// </summary>
        TradeData
    }
}
