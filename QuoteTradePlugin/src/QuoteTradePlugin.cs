/*
 * Sets this plugin's name, config file location, description and log identity, then returns one
 * lazily created main form. Before returning the form, it points the shared quote memory singleton
 * at the plugin's HTTP communicators.
 */
using System;
using System.Windows.Forms;

namespace PluginService
{
    public class QuoteTradePlugin : PluginInterface.Plugin
    {
        private string myName = "Quote_Trade";
        private string myConfigFileName = "QuoteTradePlugin.xml";
        private string myConfigFilePath = @"QuoteModule\Config\PluginConfig\";
        private string myDescription = "报价交易插件";

        public override void Initialize()
        {
            this.Name = myName;
            this.ConfigFileName = myConfigFileName;
            this.ConfigFilePath = myConfigFilePath;
            this.PluginDescription = myDescription;
            this.CurLogIdentify = UtilLog.Enum.ELogIdentify.QuoteTrade;
            // The properties are assigned before the base call so they are already in place when
            // base initialization runs.
            base.Initialize();
        }
        public override Form GetForm(bool isLogoned)
        {
            try
            {
                // This runs on every call, even when the form already exists, so the singleton
                // always holds the current communicators.
                QuoteService.QuoteMemoryData.GetInstance().QuoteCommunicate = this.HttpCommunicate;
                QuoteService.QuoteMemoryData.GetInstance().QuoteCommunicates = this.HttpCommunicates;

                // The form is built only once and then reused, whatever isLogoned is.
                if (MyLogonedForm == null)
                {
                    QuoteTradeView.MainForm form = new QuoteTradeView.MainForm();
                    MyLogonedForm= form;
                }
                return this.MyLogonedForm;
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }
     }
}
