using System;

namespace TimebargainService.Enum
{
    /// <summary>
    /// 账户连接状态
    /// </summary>
    public enum EConnectStatus
    {
        /// <summary>
        /// 连接
        /// </summary>
        Connect,

        /// <summary>
        /// 与清算通讯通道断开
        /// </summary>
        QZDisconnect,

        /// <summary>
        /// 断开
        /// </summary>
        Disconnect,

        /// <summary>
        /// 超时
        /// </summary>
        TimeOut
    }

    /// <summary>
    /// 系统状态
    /// </summary>
    public enum ESystemStatus
    {
        /// <summary>
        /// 初始化完成
        /// </summary>
        InitializationComplete,

        /// <summary>
        /// 结算中
        /// </summary>
        Settling = 2,

        /// <summary>
        /// 结算完成
        /// </summary>
        SettlementComplete,

        /// <summary>
        /// 交易暂停
        /// </summary>
        TradePause,

        /// <summary>
        /// 交易中
        /// </summary>
        Trading = 5,

        /// <summary>
        /// 休市
        /// </summary>
        Rest = 6,

        /// <summary>
        /// 交易关闭
        /// </summary>
        TradeClosed
    }

    /// <summary>
    /// 用户数据名称
    /// </summary>
    public enum EUserDataName
    {
        /// <summary>
        /// 商品资料
        /// </summary>
        CommodityInfo,

        /// <summary>
        /// 今日商品数据
        /// </summary>
        CommodityData,

        /// <summary>
        /// 当日成交数据
        /// </summary>
        TradeData,

        /// <summary>
        /// 当日委托数据
        /// </summary>
        OrderData,

        /// <summary>
        /// 持仓统计数据
        /// </summary>
        HoldSumData,

        /// <summary>
        /// 持仓明细数据
        /// </summary>
        HoldDetailData,
		
		 /// <summary>
        /// 自营会员的买卖单信息
        /// </summary>
        DirectfirmCommodityData,

        /// <summary>
        /// 入交收商品资料
        /// </summary>
        DeliveryCommData,

        /// <summary>
        /// 交收状态数据（当日入交收申请资料（按入交收委托存放））
        /// </summary>
        DeliveryStateData
    }

    /// <summary>
    /// 用户类型
    /// </summary>
    public enum MemberType
    {
        /// <summary>
        /// 客户
        /// </summary>
        C,

        /// <summary>
        /// 会员
        /// </summary>
        B
    }

    /// <summary>
    /// 会员操作身份
    /// </summary>
    public enum EIdentity
    {
        /// <summary>
        /// 客户
        /// </summary>
        Client,

        /// <summary>
        /// 会员
        /// </summary>
        Member
    }

    /// <summary>
    /// 会员状态
    /// </summary>
    public enum EMemberStatus
    {
        /// <summary>
        /// 正常
        /// </summary>
        U,

        /// <summary>
        /// 注销期
        /// </summary>
        N,

        /// <summary>
        /// 禁止出入金
        /// </summary>
        F,

        /// <summary>
        /// 冻结
        /// </summary>
        D,

        /// <summary>
        /// 休眠
        /// </summary>
        C
    }

    /// <summary>
    /// 客户状态
    /// </summary>
    public enum EClientStatus
    {
        /// <summary>
        /// 正常
        /// </summary>
        Normal,

        /// <summary>
        /// 禁止交易
        /// </summary>
        ForbiddenTrade,

        /// <summary>
        /// 休眠
        /// </summary>
        Unmarketable
    }
}
