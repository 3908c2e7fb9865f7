/*
 * Creates the plugin's main window the first time a form is requested, fills it with the server's
 * address, ports and config folder, and returns that same cached window on every later call.
 */
using System;
using System.Windows.Forms;
using HQClient.zenvovel.View;
using HQClient.zenvovel.VO;

namespace ISSUEHQPlugin
{
    public class ISSUEHQPlugin : PluginInterface.Plugin
    {
        private string myName = "ISSUE_HQSystem";
        private string myConfigFileName = "ISSUEHQPlugin.xml";
        private string myConfigFilePath = "ISSUEModule\\Config\\PluginConfig\\";
        private string myHQConfigFilePath = "ISSUEModule\\Config\\";
        private string myDescription = "发售行情系统插件";
        public ISSUEHQPlugin() { }

        public override void Initialize()
        {
            base.Name = myName;
            base.ConfigFileName = myConfigFileName;
            base.ConfigFilePath = myConfigFilePath;
            base.PluginDescription = myDescription;
            base.CurLogIdentify = UtilLog.Enum.ELogIdentify.IssueHQ;
            // The base properties are assigned before base.Initialize runs, so anything that call
            // reads from them is already set.
            base.Initialize();
        }

        public override Form GetForm(bool isLogoned)
        {
            try
            {
                // The window is built only once; isLogoned is not read, so every later call
                // returns the cached form.
                if (base.MyLogonedForm == null)
                {
                    ParameterInfoVO parameterInfoVO = new ParameterInfoVO();
                    parameterInfoVO.IPAddress = base.ServerInfo.IPAddress;
                    parameterInfoVO.Port = base.ServerInfo.Port;
                    parameterInfoVO.HttpPort = base.ServerInfo.HttpPort;
                    // The window gets the parent config folder, not the plugin config folder set
                    // in Initialize.
                    parameterInfoVO.ConfigPath = this.myHQConfigFilePath;

                    MainWindow mw = new MainWindow(parameterInfoVO,"IssueHQ");
                    
                    base.MyLogonedForm = mw as Form;
                }
                return base.MyLogonedForm;
            }
            catch (Exception ex)
            {
                throw (ex);
            }
        }
    }
}
