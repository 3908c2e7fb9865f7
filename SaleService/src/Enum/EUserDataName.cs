namespace SaleService.Enum
{
    /// <summary>
    /// 用户数据名枚举
    /// </summary>
    public enum EUserDataName
    {
        /// <summary>
        /// 订单信息
        /// </summary>
        OrderData
    }
}
