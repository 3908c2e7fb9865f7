using System;
using System.Collections.Generic;
using PluginInterface.VO;

namespace PluginInterface.Service
{
    /// <summary>
    /// 在当前网络线路的服务器中随机选一台；该线路没有服务器时从第一条线路中选
    /// </summary>
    public static class RandSelectService
    {
        private static readonly Random random = new Random();

        public static ServerInfoVO GetServer(Dictionary<int, List<ServerInfoVO>> serverInfoListDictionary, int curNetwork)
        {
            List<ServerInfoVO> servers;
            // The fallback runs only when the key is absent. An existing but empty list for
            // curNetwork returns null.
            if (!serverInfoListDictionary.TryGetValue(curNetwork, out servers))
            {
                servers = null;
                // Takes whichever list the dictionary enumerates first.
                foreach (List<ServerInfoVO> list in serverInfoListDictionary.Values)
                {
                    servers = list;
                    break;
                }
            }
            if (servers == null || servers.Count == 0)
            {
                return null;
            }
            // Random is not thread-safe, so the shared static instance is locked. Next(Count)
            // yields 0 to Count-1.
            lock (random)
            {
                return servers[random.Next(servers.Count)];
            }
        }
    }
}
