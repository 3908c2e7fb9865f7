/*
 * Sets the base plugin's identity and config location in Initialize, and through GetForm builds a
 * MainWindow from the base's server address and ports, storing it as the logged-on form.
 */
using System;
using PluginInterface;
using HQClient.zenvovel.VO;
using System.Windows.Forms;
using UtilLog;
using UtilLog.Enum;
using HQClient.zenvovel.View;

namespace PopQuoteHQPlugin
{
    public class PopReactHQPlugin : PluginInterface.Plugin
    {
        private string myName = "PopReact_HQSystem";
        private string myConfigFileName = "ReactHQPlugin.xml";
        private string myConfigFilePath = "ReactModule\\Config\\PluginConfig\\";
        /// <summary>
        /// Parent of myConfigFilePath; the window gets this folder, while the plugin's own XML sits
        /// in its PluginConfig subfolder.
        /// </summary>
        private string myHQConfigFilePath = "ReactModule\\Config\\";
        private string myDescription = "应价弹出行情系统插件";

        public override void Initialize()
        {
            base.Name = myName;
            base.ConfigFileName = myConfigFileName;
            base.ConfigFilePath = myConfigFilePath;
            base.PluginDescription = myDescription;
            base.CurLogIdentify = ELogIdentify.ReactHQ;
            // Runs after name, config file, description and log identity are all assigned.
            base.Initialize();
        }

        public override Form GetForm(bool isLogoned)
        {
            try
            {
                ParameterInfoVO vo = new ParameterInfoVO();
                // The address and ports come from base.ServerInfo, which must be set before
                // GetForm is called.
                vo.IPAddress = base.ServerInfo.IPAddress;
                vo.Port = base.ServerInfo.Port;
                vo.HttpPort = base.ServerInfo.HttpPort;
                vo.ConfigPath = myHQConfigFilePath;


                MainWindow mainWindow = new MainWindow(vo, "ReactHQ");

                // Each call creates a new window and replaces the stored form.
                base.MyLogonedForm = mainWindow;

                return base.MyLogonedForm;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

    }
}
