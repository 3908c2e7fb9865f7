/*
 * Registers the spot trading plugin's name, config file, description and log identity with the
 * base Plugin, then supplies its trade form. GetForm passes the base class's HTTP communicators to
 * the DirectsellMemoryData singleton and creates one DirectsellTrade form, which it caches.
 */
using System;
using System.Windows.Forms;
using PluginInterface;
using UtilLog.Enum;
using DirectsellService;
using CommunicateInterface;
using DirectsellTradeView;
using PluginService;

namespace PluginService
{
    #region DirectsellTradePlugin 现货交易插件

    /// <summary>
    /// 现货交易插件
    /// </summary>
    public class DirectsellTradePlugin : Plugin
    {
        private string myName = "Directsell_Trade";
        private string myConfigFileName = "DirectsellTradePlugin.xml";
        private string myConfigFilePath = "DirectsellModule\\Config\\PluginConfig\\";
        private string myDescription = "现货应价交易插件";
        /// <summary>
        /// 将插件,"初级"  化,必须重写方法
        /// </summary>
        public override void Initialize()
        {
            // Assigned before base.Initialize is called, so that call runs with this plugin's
            // name, config location and log identity already in place.
            base.Name = myName;
            base.ConfigFileName = myConfigFileName;
            base.ConfigFilePath = myConfigFilePath;
            base.PluginDescription = myDescription;
            base.CurLogIdentify = ELogIdentify.DirectsellTrade;
            base.Initialize();
        }

        public override Form GetForm(bool isLogoned)
        {
            try
            {
                // Refreshed on every call, before the form check, so the singleton gets the base
                // communicators even when a cached form is returned.
                DirectsellMemoryData.GetInstance().DirectsellCommunicate = base.HttpCommunicate;
                DirectsellMemoryData.GetInstance().DirectsellCommunicates = base.HttpCommunicates;
                // The form is built only on the first call; later calls return that same instance.
                if (base.MyLogonedForm == null)
                {
                    DirectsellTrade myLogonedForm = new DirectsellTrade();
                    base.MyLogonedForm = myLogonedForm;
                }

                return base.MyLogonedForm;

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        
    }


    #endregion

}
