using System;

namespace IssueService.Enum
{
    /// <summary>
    /// Values 1 to 7 are trade deal type codes; the member names do not describe each one
    /// consistently, so go by the summaries.
    /// </summary>
    public enum ETradeDealType
    {
        /// <summary>
        /// 自动平仓
        /// </summary>
        ShiJiaDeal1 = 1,
        /// <summary>
        /// 指定手数平仓
        /// </summary>
        ShiJiaDeal2 = 2,
        /// <summary>
        /// 止损平仓
        /// </summary>
        ShiJiaDeal3 = 3,
        /// <summary>
        /// 系统平仓
        /// </summary>
        SystemClose = 4, // #实价成交_4
        /// <summary>
        /// 手动平仓(专场)
        /// </summary>
        ManualClose = 5, // #实价成交_5
        /// <summary>
        /// 指定数量平仓 #指定手数平仓(0x0010:指定数量平仓)#
        /// </summary>
        ZhiJiaDeal6 = 6,
        /// <summary>
        /// 止赢平仓 #止赢平仓(0x0011:止赢平仓)#
        /// </summary>
        ZhiJiaDeal7 = 7 // #指价成交_7
    }
}
