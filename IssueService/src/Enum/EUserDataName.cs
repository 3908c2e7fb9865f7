using System;

namespace IssueService.Enum
{
    /// <summary>
    /// 用户数据名枚举
    /// </summary>
    public enum EUserDataName
    {
        /// <summary>
        /// 交易品种信息
        /// </summary>
        CommodityInfo,

        /// <summary>
        /// 交易品种数据
        /// </summary>
        CommodityData,

        /// <summary>
        /// 成交明细信息
        /// </summary>
        TradeData,

        /// <summary>
        /// 订单信息
        /// </summary>
        OrderData,

        /// <summary>
        /// 持仓汇总信息
        /// </summary>
        HoldSumData,

        /// <summary>
        /// 持仓明细信息
        /// </summary>
        HoldDetailData,

        /// <summary>
        /// 预埋委托信息
        /// </summary>
        PreOrderList,

        /// <summary>
        /// 行情数据集合
        /// </summary>
        CommDataCollection
    }
}
