namespace IssueTradeView.Enum
{
    /// <summary>
    /// 当前选中下单界面
    /// </summary>
    public enum ECurOrderPage {
        /// <summary>
        /// 垂直
        /// </summary>
        OrderVertical = 2,
        /// <summary>
        /// 水平
        /// </summary>
        OrderHorizontal = 4,
        /// <summary>
        /// 条件
        /// </summary>
        OrderCondition = 8,
        /// <summary>
        /// 精灵
        /// </summary>
        OrderElf = 16,
        /// <summary>
        /// 控制界面是否处于 垂直和精灵 同时显示模式
        /// </summary>
        OrderVerAndElf = OrderVertical | OrderElf,
        /// <summary>
        /// 控制界面是否处于 水平和精灵 同时显示模式
        /// </summary>
        OrderHorAndElf = OrderHorizontal | OrderElf,
        /// <summary>
        /// 控制界面是否处于 条件和精灵 同时显示模式
        /// </summary>
        OrderConAndElf =OrderCondition | OrderElf
    }
}
