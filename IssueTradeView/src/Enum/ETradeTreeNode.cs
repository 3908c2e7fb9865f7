namespace IssueTradeView.Enum
{
    /// <summary>
    /// Entries of the trading navigation tree. Members carry implicit values in declaration order,
    /// from BuyCommodity = 0 to Set = 15, so inserting or reordering entries renumbers every later
    /// one. Any stored or compared integer value would then name a different entry. These values
    /// also overlap ECurOrderPage's numbers, so keep the two enums apart.
    /// </summary>
    public enum ETradeTreeNode
    {
        /// <summary>
        /// 限价买
        /// </summary>
        BuyCommodity,
        /// <summary>
        /// 限价卖
        /// </summary>
        SellCommodity,
        /// <summary>
        /// 市价卖
        /// </summary>
        MarketSell,
        /// <summary>
        /// 市价买
        /// </summary>
        MarketBuy,
        /// <summary>
        /// 精灵下单
        /// </summary>
        OrderElf,
        /// <summary>
        /// 动态行情
        /// </summary>
        OtherOrder,
        /// <summary>
        /// 报单买
        /// </summary>
        PreOrderBuy,
        /// <summary>
        /// 报单卖
        /// </summary>
        PreOrderSell,
        /// <summary>
        /// 条件委托
        /// </summary>
        ConditionOrderQuery,
        /// <summary>
        /// 数据查询
        /// </summary>
        DataQuery,
        /// <summary>
        /// 撤单
        /// </summary>
        Revoked,
        /// <summary>
        /// 成交明细
        /// </summary>
        TradeDetailQuery,
        /// <summary>
        /// 已成交报单
        /// </summary>
        TradeOrderQuery,
        /// <summary>
        /// 交易汇总
        /// </summary>
        TradeSum,
        /// <summary>
        /// 未成交报单
        /// </summary>
        UnTradeOrderQuery,
        /// <summary>
        /// 设置
        /// </summary>
        Set
    }
}
