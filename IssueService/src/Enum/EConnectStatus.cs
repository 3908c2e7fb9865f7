using System;

namespace IssueService.Enum
{
    /// <summary>
    /// 通讯接口连接状态
    /// </summary>
    public enum EConnectStatus
    {

        /// <summary>
        /// 已连接
        /// </summary>
        Connect = 0,

        /// <summary>
        /// 交易网断开
        /// </summary>
        QZDisconnect = 1,

        /// <summary>
        /// 已断开
        /// </summary>
        Disconnect = 2,

        /// <summary>
        /// 超时
        /// </summary>
        TimeOut = 3
    }
}
