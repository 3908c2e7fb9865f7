/*
 * Registers a quote-market plugin with its host and builds its main window from the server
 * connection settings. Initialize sets the base-class name, config file and log identity before
 * calling the base Initialize. GetForm creates one MainWindow on first use, caches it in
 * MyLogonedForm and returns that same instance on later calls.
 */
using System;
using HQClient.zenvovel.View;
using HQClient.zenvovel.VO;
using System.Windows.Forms;

namespace QuoteHQPlugin
{
    public class QuoteHQPlugin : PluginInterface.Plugin
    {
        private string myName = "Quote_HQSystem";
        //插件名称 
        private string myConfigFileName = "QuoteHQPlugin.xml";
        //插件配置文件
        private string myConfigFilePath = "QuoteModule\\Config\\PluginConfig\\";
        //插件配置文件路径
        private string myHQConfigFilePath = "QuoteModule\\Config\\";
        //行情系统配置文件路径         
        private string myDescription = "报价行情系统插件";		//插件描述


        public override void Initialize()
        {
            Name = myName;
            ConfigFileName = myConfigFileName;
            ConfigFilePath = myConfigFilePath;
            PluginDescription = myDescription;
            this.CurLogIdentify = UtilLog.Enum.ELogIdentify.QuoteHQ;
            // The base call comes after name, config file, path and log identity are assigned.
            base.Initialize();
        }

        public override Form GetForm(bool isLogoned)
        {
            try
            {
                // isLogoned is not consulted, so every call gets the same cached form.
                if (this.MyLogonedForm == null)
                {
                    ParameterInfoVO paraInfoVO = new ParameterInfoVO();
                    paraInfoVO.IPAddress = ServerInfo.IPAddress;
                    paraInfoVO.Port = ServerInfo.Port;
                    paraInfoVO.HttpPort = ServerInfo.HttpPort;
                    paraInfoVO.ConfigPath = myHQConfigFilePath;
                    MainWindow downForm = new MainWindow(paraInfoVO, "QuoteHQ");
                    this.MyLogonedForm = downForm;
                }
                return this.MyLogonedForm;
            }
            catch (System.Exception e)
            {                
                    throw e;                
            }
        }
    }
}
