/*
 * Registers the sale trade plugin with a fixed name, config file location, description and log
 * identity, then supplies its trade window when asked. Initialize assigns these values before
 * calling the base setup. GetForm hands the plugin's HTTP communicators to the shared
 * SaleMemoryData instance before returning the window.
 */
using System;
using System.Windows.Forms;
using PluginInterface;
using SaleTradeView;
using SaleService;

namespace SaleTradePlugin
{
    public class SaleTradePlugin : Plugin
    {
        private string myName = "Sale_Trade";
        private string myConfigFileName = "SaleTradePlugin.xml";
        private string myConfigFilePath = "SaleModule\\Config\\PluginConfig\\";
        private string myDescription = "直供交易插件";

        public override void Initialize()
        {
            this.Name = myName;
            this.ConfigFileName = myConfigFileName;
            this.ConfigFilePath = myConfigFilePath;
            this.PluginDescription = myDescription;
            this.CurLogIdentify = UtilLog.Enum.ELogIdentify.SaleTrade;
            // Runs last so the base setup already sees this plugin's values.
            base.Initialize();
        }
        /// <summary>
        /// 获得已登录窗体
        /// </summary>
        public override Form GetForm(bool isLogoned)
        {
            try
            {
                // The communicators are reassigned on every call, even when the window already
                // exists.
                SaleMemoryData.GetInstance().SaleCommunicate = this.HttpCommunicate;
                SaleMemoryData.GetInstance().SaleCommunicates = this.HttpCommunicates;
                // The window is created on the first call and reused afterwards, whatever
                // isLogoned is.
                if (this.MyLogonedForm == null)
                {
                    this.MyLogonedForm = new SaleTrade();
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
