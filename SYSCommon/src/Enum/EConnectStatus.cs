namespace SYSCommon.Enum
{
    /// <summary>
    /// 与服务器的连接状态
    /// </summary>
    public enum EConnectStatus
    {
        /// <summary>
        /// 已连接
        /// </summary>
        Connect,
        /// <summary>
        /// 连接中
        /// </summary>
        OnConnect,
        /// <summary>
        /// 连接正常
        /// </summary>
        NORMAL_CONNECT
    }
}
