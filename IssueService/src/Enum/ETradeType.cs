using System;

namespace IssueService.Enum
{
    /// <summary>
    /// 交易类型
    /// </summary>
    public enum ETradeType
    {
        /// <summary>
        /// 市价单
        /// </summary>
        ShiJiaDan = 1,
        /// <summary>
        /// 限价单
        /// </summary>
        XianJiaDan = 2
    }
}
