using System;

namespace TimebargainService.Enum
{
    /// <summary>
    /// 委托类型
    /// </summary>
    public enum ETradeType
    {
        /// <summary>
        /// 市价
        /// </summary>
        ShiJiaDan = 1,

        /// <summary>
        /// 限价
        /// </summary>
        XianJiaDan
    }

    /// <summary>
    /// 交易划转操作方式
    /// </summary>
    public enum ETradeOperateType
    {
        /// <summary>
        /// 用户委托
        /// </summary>
        UserOrder = 1,

        /// <summary>
        /// 场外委托
        /// </summary>
        TelOrder,

        /// <summary>
        /// 系统委托3
        /// </summary>
        SystemOrder3,

        /// <summary>
        /// 系统委托4
        /// </summary>
        SystemOrder4,

        /// <summary>
        /// 系统委托5
        /// </summary>
        SystemOrder5,

        /// <summary>
        /// 系统委托6
        /// </summary>
        SystemOrder6,

        /// <summary>
        /// 场外委托7
        /// </summary>
        TelOrder7
    }

    /// <summary>
    /// 平仓模式
    /// </summary>
    public enum ECloseMode
    {
        /// <summary>
        /// 非特定
        /// </summary>
        UnSpecific = 1,

        /// <summary>
        /// 特定
        /// </summary>
        Specific
    }

    /// <summary>
    /// 成交类型
    /// </summary>
    public enum ETradeDealType
    {
        /// <summary>
        /// 市价成交1 （市价成交只有一个地方，那就是最后的在撤除委托单那里，由于第一次委托不成功，所以给的一次成交机会,因此应该是筛选一次）
        /// </summary>
        ShiJiaDeal1 = 1,

        /// <summary>
        /// 市价成交2（市价成交只有一个地方，那就是最后的在撤除委托单那里，由于第二次委托不成功，所以给的一次成交机会，因此应该是筛选二次）
        /// </summary>
        ShiJiaDeal2,

        /// <summary>
        /// 市价成交3 （市价成交只有一个地方，那就是最后的在撤除委托单那里，由于第三次委托不成功，所以给的一次成交机会，因此应该是筛选三次）
        /// </summary>
        ShiJiaDeal3,

        /// <summary>
        /// 休市撤单
        /// </summary>
        SystemClose,

        /// <summary>
        /// 手工撤单
        /// </summary>
        ManualClose,

        /// <summary>
        /// 限价成交1（值为6，而1,2,3已由市价成交类型占有了.目前限价成交只有一个地方，那就是最后的在撤除委托单那里，由于没有成交，所以给的一次成交机会，因此应该是筛选一次）
        /// </summary>
        ZhiJiaDeal6,

        /// <summary>
        /// 限价成交2 （值为7，而1,2,3已由市价成交类型占有了.目前限价成交只有一个地方，那就是最后的在撤除委托单那里，由于没有成交，所以给的一次成交机会，因此应该是筛选二次）
        /// </summary>
        ZhiJiaDeal7
    }

    /// <summary>
    /// 买卖方向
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

    /// <summary>
    /// 结算基础
    /// </summary>
    public enum ESettleBasis
    {
        /// <summary>
        /// 开仓
        /// </summary>
        Open = 1,
        /// <summary>
        /// 平仓
        /// </summary>
        Close
    }

    /// <summary>
    /// 状态框消息类型
    /// </summary>
    public enum EStatusBarType
    {
        /// <summary>
        /// 提示消息
        /// </summary>
        Message,

        /// <summary>
        /// 警告消息
        /// </summary>
        Warning,

        /// <summary>
        /// 错误消息
        /// </summary>
        Error,

        /// <summary>
        /// 成功消息
        /// </summary>
        Success,

        /// <summary>
        /// 无消息
        /// </summary>
        None
    }

    /// <summary>
    /// 委托单状态信息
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
        HasBeenTransacted,
		
        /// <summary>
        /// 全成交
        /// </summary>
        HasAllTraded,
		
        /// <summary>
        /// 取消中
        /// </summary>
        HasCancellation,
		
        /// <summary>
        /// 已取消
        /// </summary>
        HasCancel
    }
    
}
