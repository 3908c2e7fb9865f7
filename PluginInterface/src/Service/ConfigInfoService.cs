using System.Collections.Generic;
using System.Xml;
using PluginInterface.VO;
using UtilCommon;

namespace PluginInterface.Service
{
    /// <summary>
    /// 读取插件配置文件：
    /// &lt;PluginConfig&gt;
    ///   &lt;Server Network="0" IPAddress="127.0.0.1" Port="16877" HttpPort="16876"/&gt;
    ///   &lt;Communicate Name="" Url="http://127.0.0.1:16876/" SafeUrl="http://127.0.0.1:16876/"/&gt;
    /// &lt;/PluginConfig&gt;
    /// </summary>
    public static class ConfigInfoService
    {
        /// <summary>
        /// Throws if the file cannot be read or is not well-formed XML, because XmlDocument.Load is
        /// not guarded. A root with no Server or Communicate children gives a config with empty
        /// collections.
        /// </summary>
        public static PluginConfigInfoVO GetPluginInfo(string fullPath)
        {
            PluginConfigInfoVO config = new PluginConfigInfoVO();
            XmlDocument document = new XmlDocument();
            document.Load(fullPath);
            // Only direct children of the root element named Server are read. Nested elements are
            // skipped.
            foreach (XmlElement server in document.DocumentElement.SelectNodes("Server"))
            {
                // GetAttribute returns an empty string, never null, for a missing attribute.
                int network = ConvertType.StrToInt(server.GetAttribute("Network"), 0);
                List<ServerInfoVO> servers;
                // Servers that share a Network value are collected into one list in file order,
                // and duplicates are kept.
                if (!config.ServerInfoListDictionary.TryGetValue(network, out servers))
                {
                    servers = new List<ServerInfoVO>();
                    config.ServerInfoListDictionary[network] = servers;
                }
                servers.Add(new ServerInfoVO
                {
                    IPAddress = server.GetAttribute("IPAddress"),
                    Port = ConvertType.StrToInt(server.GetAttribute("Port"), 0),
                    HttpPort = ConvertType.StrToInt(server.GetAttribute("HttpPort"), 0)
                });
            }
            // Entries are appended in file order with no de-duplication by Name.
            foreach (XmlElement communicate in document.DocumentElement.SelectNodes("Communicate"))
            {
                config.CommunicateInfoList.Add(new CommunicateInfoVO
                {
                    Name = communicate.GetAttribute("Name"),
                    Url = communicate.GetAttribute("Url"),
                    SafeUrl = communicate.GetAttribute("SafeUrl")
                });
            }
            return config;
        }
    }
}
