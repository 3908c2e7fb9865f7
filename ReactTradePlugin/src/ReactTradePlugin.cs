/*
 * Supplies a trade form to the plugin host. Initialize copies the plugin's name, config file and
 * description into the base properties, and GetForm passes the host's HTTP communicators to the
 * ReactMemoryData singleton before returning one cached MainForm.
 */
using PluginInterface;
using ReactTradeView;
using System;
using System.Windows.Forms;

namespace PluginService
{
    public class ReactTradePlugin : Plugin
    {
        public override void Initialize()
        {
            Name = myName;
            ConfigFileName = this.myConfigFileName;
            ConfigFilePath = this.myConfigFilePath;
            PluginDescription = this.myDescription;
            this.CurLogIdentify = UtilLog.Enum.ELogIdentify.ReactTrade;
            // The properties are assigned before the base call, so they are already set when it
            // runs.
            base.Initialize();
        }

        public override Form GetForm(bool isLogoned)
        {
            try
            {
                // Both communicators are reassigned on every call, even when a cached form is
                // returned.
                ReactService.ReactMemoryData.GetInstance().ReactCommunicate = this.HttpCommunicate;
                ReactService.ReactMemoryData.GetInstance().ReactCommunicates = this.HttpCommunicates;

                // The form is built on the first call only and reused afterwards, whatever
                // isLogoned says.
                if (this.MyLogonedForm == null)
                {
                    MainForm tradeViewer = new MainForm();
                    this.MyLogonedForm = tradeViewer;
                }
                return this.MyLogonedForm;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #region 成员
        private string myName = "React_Trade";
        private string myConfigFileName = "ReactTradePlugin.xml";
        private string myConfigFilePath = "ReactModule\\Config\\PluginConfig\\";
        private string myDescription = "现货应价交易插件";
        #endregion
    }
}
