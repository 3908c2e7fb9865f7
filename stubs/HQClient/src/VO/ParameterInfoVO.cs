// Stand-in: the quote-chart client (HQClient) is a separate program that is not in this repo.
// The HQ plug-ins only construct its MainWindow with these parameters; see View/MainWindow.cs.
namespace HQClient.zenvovel.VO
{
    /// <summary>
    /// 行情客户端的启动参数：行情服务器地址、端口和配置路径
    /// </summary>
    public class ParameterInfoVO
    {
        /// <summary>行情服务器 IP</summary>
        public string IPAddress { get; set; }

        /// <summary>行情服务器端口</summary>
        public int Port { get; set; }

        /// <summary>行情服务器 HTTP 端口</summary>
        public int HttpPort { get; set; }

        /// <summary>配置文件路径</summary>
        public string ConfigPath { get; set; }
    }
}
