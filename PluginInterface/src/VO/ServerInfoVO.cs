namespace PluginInterface.VO
{
    /// <summary>
    /// 服务器信息
    /// </summary>
    public class ServerInfoVO
    {
        /// <summary>
        /// 服务器地址
        /// </summary>
        public string IPAddress { get; set; }

        /// <summary>
        /// 行情端口
        /// </summary>
        public int Port { get; set; }

        /// <summary>
        /// HTTP 端口
        /// </summary>
        public int HttpPort { get; set; }
    }
}
