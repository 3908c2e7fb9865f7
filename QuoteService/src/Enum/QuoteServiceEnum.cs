using System;

namespace QuoteService.Enum
{
    #region 用户类型
    /// <summary>
    /// 用户类型
    /// </summary>
    public enum MemberType
    {
        /// <summary>
        /// C
        /// </summary>
        C = 0,
        /// <summary>
        /// B
        /// </summary>
        B = 1
    }
    #endregion

    #region 撤单或撤价类型
    /// <summary>
    /// 撤单或撤价类型
    /// </summary>
    public enum EWithdrawLossProfitType
    {
        /// <summary>
        /// Withdraw_Loss
        /// </summary>
        WithdrawLoss = 1,
        /// <summary>
        /// Withdraw_Profit
        /// </summary>
        WithdrawProfit = 2,
        /// <summary>
        /// Withdraw_Loss_Profit
        /// </summary>
        WithdrawLossProfit = 3
    }
    #endregion

    #region 订单成交类型
    /// <summary>
    /// 订单成交类型
    /// </summary>
    public enum ETradeType
    {
        /// <summary>
        /// 市价单
        /// </summary>
        ShiJiaDan = 1,
        /// <summary>
        /// 现价单
        /// </summary>
        XianJiaDan = 2
    }
    #endregion

    #region 订单买卖类型
    /// <summary>
    /// 订单买卖类型
    /// </summary>
    public enum EBuySell
    {
        /// <summary>
        /// 买
        /// </summary>
        Buy = 1,
        /// <summary>
        /// 卖
        /// </summary>
        Sell = 2
    }
    #endregion

    #region 市价单类型
    /// <summary>
    /// 市价单类型（市价下单的建仓/平仓）
    /// </summary>
    public enum EOrderType
    {
        /// <summary>
        /// 市价建仓
        /// </summary>
        MarketOrder = 1,
        /// <summary>
        /// 市价平仓
        /// </summary>
        MarketCloseOrder = 2
    }
    #endregion

    #region 是否取默认特别会员
    /// <summary>
    /// 是否取默认特别会员（特别会员查询）
    /// </summary>
    public enum EIsGetDefault
    {
        /// <summary>
        /// 取默认
        /// </summary>
        Get = 1
    }
    #endregion

    #region 订单信息当前状态
    /// <summary>
    /// 订单信息当前状态
    /// </summary>
    public enum EOrderInfoState
    {
        /// <summary>
        /// 已委托
        /// </summary>
        HasCommissioned = 1,
        /// <summary>
        /// 已成交
        /// </summary>
        HasBeenTransacted = 2,
        /// <summary>
        /// 撤销
        /// </summary>
        HasCancellation = 3
    }
    #endregion

    #region 结算依据
    /// <summary>
    /// 结算依据
    /// </summary>
    public enum ESettleBasis
    {
        /// <summary>
        /// 开盘价
        /// </summary>
        Open = 1,
        /// <summary>
        /// 收盘价
        /// </summary>
        Close = 2
    }
    #endregion

    #region 平仓方式类型
    /// <summary>
    /// 平仓方式类型
    /// </summary>
    public enum ECloseMode
    {
        /// <summary>
        /// 非指定方式
        /// </summary>
        UnSpecific = 1,
        /// <summary>
        /// 指定方式
        /// </summary>
        Specific = 2
    }
    #endregion

    #region 会员自身的状态
    /// <summary>
    /// 会员自身的状态
    /// </summary>
    public enum EMemberStatus
    {
        /// <summary>
        /// 状态异常
        /// </summary>
        U = 0,
        /// <summary>
        /// 正常
        /// </summary>
        N = 1,
        /// <summary>
        /// 冻结
        /// </summary>
        F = 2,
        /// <summary>
        /// 删除
        /// </summary>
        D = 3,
        /// <summary>
        /// 禁止交易
        /// </summary>
        C = 4,
        /// <summary>
        /// 未激活
        /// </summary>
        未激活 = 5
    }
    #endregion

    #region 成交方式类型
    /// <summary>
    /// 成交方式类型
    /// </summary>
    public enum ETradeDealType
    {
        /// <summary>
        /// 飞鸽成交方式1
        /// </summary>
        ShiJiaDeal1 = 1,
        /// <summary>
        /// 飞鸽成交方式2
        /// </summary>
        ShiJiaDeal2 = 2,
        /// <summary>
        /// 飞鸽成交方式3
        /// </summary>
        ShiJiaDeal3 = 3,
        /// <summary>
        /// 自动平仓
        /// </summary>
        SystemClose = 4,
        /// <summary>
        /// 手动平仓
        /// </summary>
        ManualClose = 5,
        /// <summary>
        /// 限价成交方式1
        /// </summary>
        ZhiJiaDeal6 = 6,
        /// <summary>
        /// 限价成交方式2
        /// </summary>
        ZhiJiaDeal7 = 7
    }
    #endregion

    #region 会员身份
    /// <summary>
    /// 会员身份
    /// </summary>
    public enum EIdentity
    {
        /// <summary>
        /// C帐号
        /// </summary>
        Client = 0,
        /// <summary>
        /// 服务器端
        /// </summary>
        Member = 1,
    }
    #endregion

    #region 客户端状态
    /// <summary>
    /// 客户端状态
    /// </summary>
    public enum EClientStatus
    {
        /// <summary>
        /// Zero is the default value of this enum, so a status that was never assigned reads as
        /// Normal.
        /// </summary>
        Normal = 0,
        /// <summary>
        /// 禁止交易
        /// </summary>
        ForbiddenTrade = 1,
        /// <summary>
        /// 禁止入市
        /// </summary>
        Unmarketable = 2
    }
    #endregion

    #region 用户数据名称
    /// <summary>
    /// 用户数据名称
    /// </summary>
    public enum EUserDataName
    {
        /// <summary>
        /// 商品信息
        /// </summary>
        CommodityInfo = 0,
        /// <summary>
        /// 商品配置信息
        /// </summary>
        CommodityData = 1,
        /// <summary>
        /// 订单信息
        /// </summary>
        OrderData = 2,
        /// <summary>
        /// 成交信息
        /// </summary>
        TradeData = 3,
        /// <summary>
        /// 自动平仓信息
        /// </summary>
        WeekOrderData = 4,
        /// <summary>
        /// 特殊会员信息
        /// </summary>
        EspecialMember = 5,
        /// <summary>
        /// 特殊会员列表信息
        /// </summary>
        AllEspecialList = 6,
        /// <summary>
        /// 相关商品持仓明细查询
        /// </summary>
        CommDataMember = 7,
        /// <summary>
        /// 会员信息
        /// </summary>
        FirmInfoData = 8,

        /// <summary>
        /// 会员持仓资金信息
        /// </summary>
        FirmFundsData = 9,
        /// <summary>
        /// 会员持仓明细信息
        /// </summary>
        HoldDetailData = 10,
        /// <summary>
        /// 持仓信息
        /// </summary>
        HoldData = 11,
        /// <summary>
        /// 买卖统计
        /// </summary>
        CustomerOrder = 12,
        /// <summary>
        /// 持仓汇总
        /// </summary>
        FirmHoldSum = 13

    }
    #endregion

    #region 状态栏信息类型
    /// <summary>
    /// 状态栏信息类型
    /// </summary>
    public enum EStatusBarType
    {
        /// <summary>
        /// 消息类型
        /// </summary>
        Message = 0,
        /// <summary>
        /// 警告类型
        /// </summary>
        Warning = 1,
        /// <summary>
        /// 错误类型
        /// </summary>
        Error = 2,
        /// <summary>
        /// 成功类型
        /// </summary>
        Success = 3,
        /// <summary>
        /// 不显示任何提示信息，用于当出现错误提示后，需将服务未连接等错误提示隐藏也
        /// </summary>
        None = 4

    }
    #endregion
}
