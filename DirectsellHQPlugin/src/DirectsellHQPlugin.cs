/*
 * Sets up a quote plugin: Initialize passes its name, config location, description and log
 * identity to the base plugin, and GetForm builds the quote window on demand. GetForm reads a
 * server list from a config file, picks a server for the current network and passes its address
 * and ports to the quote client's main window. It also hands the plugin's HTTP communicators to
 * the shared Directsell memory data, and it builds the wrapping form only once.
 */
using System;
using System.Windows.Forms;
using UtilLog.Enum;
using DirectsellHQ;

namespace DirectsellHQPlugin
{
    /// <summary>
    /// 购销挂单行情插件
    /// </summary>
    public class DirectsellHQPlugin : PluginInterface.Plugin
    {
        private string myName = "Directsell_HQSystem";
        private string myConfigFileName = "DirectsellHQPlugin.xml";
        private string myHQConfigFileName = "DirectsellWithHQPlugin.xml";
        /// <summary>
        /// These relative folders are turned into a full path with EnvironmentUtil.GetFullPath in
        /// GetForm; this one is also given to the base as ConfigFilePath.
        /// </summary>
        private string myConfigFilePath = @"DirectsellModule\Config\PluginConfig\";
        private string myHQConfigFilePath = @"DirectsellModule\Config\";
        private string myDescription = "购销挂单行情插件";

        public DirectsellHQPlugin()
        {
        }

        public override void Initialize()
        {
            Name = myName;
            ConfigFileName = myConfigFileName;
            ConfigFilePath = myConfigFilePath;
            PluginDescription = myDescription;
            CurLogIdentify = ELogIdentify.DirectsellHQ;
            base.Initialize();
        }

        public override Form GetForm(bool isLogoned)
        {
            try
            {
                //行情参数
                // 读取配置文件
                string configFilePath = UtilCommon.EnvironmentUtil.GetFullPath(myConfigFilePath + myHQConfigFileName);
                PluginInterface.VO.PluginConfigInfoVO pluginConfigInfoVO = PluginInterface.Service.ConfigInfoService.GetPluginInfo(configFilePath);
                // 当前网络
                int curNetwork = SYSCommon.CommonMemoryData.GetInstance().SysConfigInfo.CurNetwork;
                // 选择行情服务器
                PluginInterface.VO.ServerInfoVO serverInfoVO = PluginInterface.Service.RandSelectService.GetServer(pluginConfigInfoVO.ServerInfoListDictionary, curNetwork);
                // 给参数赋值
                HQClient.zenvovel.VO.ParameterInfoVO parameterInfoVO = new HQClient.zenvovel.VO.ParameterInfoVO();
                parameterInfoVO.IPAddress = serverInfoVO.IPAddress;
                parameterInfoVO.Port = serverInfoVO.Port;
                parameterInfoVO.HttpPort = serverInfoVO.HttpPort;
                // The quote window gets the HQ config folder, not the plugin config folder used to
                // read the server list.
                parameterInfoVO.ConfigPath = myHQConfigFilePath;

                HQClient.zenvovel.View.MainWindow mainWindow = new HQClient.zenvovel.View.MainWindow(parameterInfoVO, "DirectsellHQ");
                // The communicators are stored in the shared singleton on every call, even when
                // the form already exists.
                DirectsellService.DirectsellMemoryData.GetInstance().DirectsellCommunicate = HttpCommunicate;
                DirectsellService.DirectsellMemoryData.GetInstance().DirectsellCommunicates = HttpCommunicates;
                // Only the first call builds MainForm; later calls return the cached form, so
                // their isLogoned value and newly built mainWindow go unused.
                if (MyLogonedForm == null)
                {
                    MainForm mainForm = new MainForm(isLogoned, mainWindow);
                    MyLogonedForm = mainForm;
                }
                return MyLogonedForm;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
