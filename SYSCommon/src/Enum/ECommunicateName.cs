namespace SYSCommon.Enum
{
    /// <summary>
    /// 通讯对象的名称，ToString() 即插件配置中的通讯名
    /// </summary>
    public enum ECommunicateName
    {
        TimebargainTrader,
        TimebargainDelivery
    }
}
