/*
 * Deal type codes one to seven; four and five mark system and manual closes.
 */
namespace ReactService.Enum
{
    /// <summary>
    /// 成交类型
    /// </summary>
    public enum ETradeDealType
    {
        ShiJiaDeal1 = 1,
        ShiJiaDeal2 = 2,
        ShiJiaDeal3 = 3,
        SystemClose = 4,
        ManualClose = 5,
        ZhiJiaDeal6 = 6,
        ZhiJiaDeal7 = 7
    }
}
