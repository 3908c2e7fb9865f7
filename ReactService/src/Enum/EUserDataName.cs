/*
 * Names the kinds of data kept per user; each value is used as a key into a user's HtDataInfo
 * table, as the EspecialMember and FirmFundsData handles do.
 */
namespace ReactService.Enum
{
    /// <summary>
    /// 用户数据名称
    /// </summary>
    public enum EUserDataName
    {
        CommodityInfo = 0,
        CommodityData = 1,
        OrderData = 2,
        TradeData = 3,
        WeekOrderData = 4,
        EspecialMember = 5,
        AllEspecialList = 6,
        CommDataMember = 7,
        FirmInfoData = 8,
        FirmFundsData = 9,
        HoldDetailData = 10,
        HoldData = 11,
        CustomerOrder = 12,
        FirmHoldSum = 13,
        SpotPendingOrder = 14
    }
}
