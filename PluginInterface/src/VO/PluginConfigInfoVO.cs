using System.Collections.Generic;

namespace PluginInterface.VO
{
    /// <summary>
    /// 插件配置文件的内容
    /// </summary>
    public class PluginConfigInfoVO
    {
        /// <summary>
        /// Both collections are created once and exposed without setters. Callers fill them in
        /// place, so the getters never return null.
        /// </summary>
        private Dictionary<int, List<ServerInfoVO>> serverInfoListDictionary = new Dictionary<int, List<ServerInfoVO>>();
        private List<CommunicateInfoVO> communicateInfoList = new List<CommunicateInfoVO>();

        /// <summary>
        /// 按网络线路分组的服务器
        /// </summary>
        public Dictionary<int, List<ServerInfoVO>> ServerInfoListDictionary
        {
            get { return serverInfoListDictionary; }
        }

        /// <summary>
        /// 通讯对象的配置
        /// </summary>
        public List<CommunicateInfoVO> CommunicateInfoList
        {
            get { return communicateInfoList; }
        }
    }
}
