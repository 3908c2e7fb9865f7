using System;

namespace IssueService.Enum
{
    /// <summary>
    /// 订单状态
    /// </summary>
    public enum EOrderInfoState
    {
        /// <summary>
        /// 已委托
        /// </summary>
        HasCommissioned = 1,
        /// <summary>
        /// 部分成交
        /// </summary>
        HasBeenTransacted = 2,
        /// <summary>
        /// 全部成交
        /// </summary>
        HasAllTraded = 3,
        /// <summary>
        /// 已登账
        /// </summary>
        HasCancellation = 4,
        /// <summary>
        /// 已撤销
        /// </summary>
        HasCancel = 5
    }
}
