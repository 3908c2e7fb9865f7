using System.Collections.Generic;
using System.Windows.Forms;
using CommunicateHttpXML.Communicate;
using CommunicateInterface.Zenvovel.Interface;
using PluginInterface.Service;
using PluginInterface.VO;
using SYSCommon;
using UtilCommon;
using UtilLog.Enum;

namespace PluginInterface
{
    /// <summary>
    /// 插件的基类。子类在 Initialize 中设置名称、配置文件和日志模块后调用 base.Initialize()，
    /// 基类读取配置文件（ConfigFilePath + ConfigFileName），选出服务器并建立通讯对象。
    /// </summary>
    public abstract class Plugin
    {
        private Dictionary<string, ICommunicate> httpCommunicates = new Dictionary<string, ICommunicate>();

        /// <summary>
        /// 插件名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 配置文件名
        /// </summary>
        public string ConfigFileName { get; set; }

        /// <summary>
        /// 配置文件所在的目录（相对程序目录，以分隔符结尾）
        /// </summary>
        public string ConfigFilePath { get; set; }

        /// <summary>
        /// 插件描述
        /// </summary>
        public string PluginDescription { get; set; }

        /// <summary>
        /// 日志模块
        /// </summary>
        public ELogIdentify CurLogIdentify { get; set; }

        /// <summary>
        /// 已建立的插件窗体
        /// </summary>
        public Form MyLogonedForm { get; set; }

        /// <summary>
        /// 默认的通讯对象
        /// </summary>
        public ICommunicate HttpCommunicate { get; private set; }

        /// <summary>
        /// 按名称区分的通讯对象
        /// </summary>
        public Dictionary<string, ICommunicate> HttpCommunicates
        {
            get { return httpCommunicates; }
        }

        /// <summary>
        /// 选定的服务器
        /// </summary>
        public ServerInfoVO ServerInfo { get; private set; }

        /// <summary>
        /// 读取配置文件，选择服务器，建立通讯对象
        /// </summary>
        public virtual void Initialize()
        {
            PluginConfigInfoVO config = ConfigInfoService.GetPluginInfo(EnvironmentUtil.GetFullPath(ConfigFilePath + ConfigFileName));
            ServerInfo = RandSelectService.GetServer(config.ServerInfoListDictionary, CommonMemoryData.GetInstance().SysConfigInfo.CurNetwork);
            foreach (CommunicateInfoVO communicateInfo in config.CommunicateInfoList)
            {
                ICommunicate communicate = new HTTPCommunicate(communicateInfo.SafeUrl, communicateInfo.Url, CurLogIdentify);
                if (string.IsNullOrEmpty(communicateInfo.Name))
                {
                    HttpCommunicate = communicate;
                }
                else
                {
                    httpCommunicates[communicateInfo.Name] = communicate;
                }
            }
        }

        /// <summary>
        /// 取得插件窗体
        /// </summary>
        /// <param name="isLogoned">是否已登录</param>
        public abstract Form GetForm(bool isLogoned);
    }
}
