/*
 * Supplies a quote pop-up market window to the host: Initialize copies this plugin's name, config
 * location, description and log identity into the base class before calling its Initialize, and
 * GetForm builds a MainWindow from the base's server address and ports plus the market config
 * folder.
 */
using System;
using System.Windows.Forms;
using PluginInterface;
using HQClient.zenvovel.VO;
using HQClient.zenvovel.View;

namespace PopQuoteHQPlugin
{
    public class PopQuoteHQPlugin : PluginInterface.Plugin
    {
        private string myName = "PopQuote_HQSystem";
        private string myConfigFileName = "QuoteHQPlugin.xml";
        private string myConfigFilePath = "QuoteModule\\Config\\PluginConfig\\";
        /// <summary>
        /// Separate from the plugin config path above; only this one is handed to MainWindow as
        /// ConfigPath.
        /// </summary>
        private string myHQConfigFilePath = "QuoteModule\\Config\\";
        private string myDescription = "报价弹出行情系统插件";

        public override void Initialize()
        {
            base.Name = myName;
            base.ConfigFileName = myConfigFileName;
            base.ConfigFilePath = myConfigFilePath;
            base.PluginDescription = myDescription;
            base.CurLogIdentify= UtilLog.Enum.ELogIdentify.HQ;
            // Called last, after every base property above is assigned.
            base.Initialize();
        }

        public override Form GetForm(bool isLogoned)
        {
            try
            {
                ParameterInfoVO myParameterInfoVO = new ParameterInfoVO();
                myParameterInfoVO.IPAddress = ServerInfo.IPAddress;
                myParameterInfoVO.Port = ServerInfo.Port;
                myParameterInfoVO.HttpPort = ServerInfo.HttpPort;
                myParameterInfoVO.ConfigPath = myHQConfigFilePath;

                MainWindow mainWindow = new MainWindow(myParameterInfoVO, "QuoteHQ");

                // The window is kept in MyLogonedForm as well as returned; isLogoned is not read,
                // so each call builds a new window.
                MyLogonedForm = mainWindow;
                return MyLogonedForm;
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

    }
}
