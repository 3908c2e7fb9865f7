/*
 * Registers a quote-window plugin with the host's plugin base. Initialize publishes its name,
 * config location, description and log identity, and GetForm builds a MainWindow once from the
 * server address, ports and a config folder, then returns that cached form on every call.
 */
namespace TimebargainHQPlugin
{
    using HQClient.zenvovel.VO;
    using HQClient.zenvovel.View;
    using System;
    using System.Windows.Forms;
    using PluginInterface;
    using UtilLog.Enum;

    public class TimebargainHQPlugin : PluginInterface.Plugin
    {
        private string myConfigFileName = "TimebargainHQPlugin.xml";
        /// <summary>
        /// Holds the plugin's own config file; the window instead gets the parent folder in
        /// myHQConfigFilePath.
        /// </summary>
        private string myConfigFilePath = @"TimebargainModule\Config\PluginConfig\";
        private string myDescription = "订单行情系统插件";
        private string myHQConfigFilePath = @"TimebargainModule\Config\";
        private string myName = "Timebargain_HQSystem";

        public override void Initialize()
        {
            base.Name = this.myName;
            base.ConfigFileName = this.myConfigFileName;
            base.ConfigFilePath = this.myConfigFilePath;
            base.PluginDescription = this.myDescription;
            base.CurLogIdentify = ELogIdentify.TimebarginHQ;
            // Runs after the base properties above are assigned, so it can use them.
            base.Initialize();

        }

        public override Form GetForm(bool isLogoned)
        {
            try
            {
                // The window is built on the first call only, which reads base.ServerInfo, so that
                // must already be set.
                if (base.MyLogonedForm == null)
                {
                    ParameterInfoVO vo = new ParameterInfoVO();
                    vo.IPAddress = base.ServerInfo.IPAddress;
                    vo.Port = base.ServerInfo.Port;
                    vo.HttpPort = base.ServerInfo.HttpPort;
                    vo.ConfigPath = this.myHQConfigFilePath;
                    MainWindow window = new MainWindow(vo, "TimebarginHQ");
                    base.MyLogonedForm = window;
                }
                return base.MyLogonedForm;
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }
    }
}
