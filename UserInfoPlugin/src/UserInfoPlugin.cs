/*
 * Registers the user-information plug-in with the host Plugin base. Initialize copies a fixed
 * name, config file location, description and log identity into the base before calling the base
 * setup. GetForm later passes the base's HTTP channels to the shared UserInfo and Sale memory
 * singletons and returns one cached form.
 */
using System;
using System.Windows.Forms;
using UtilLog;
using UserInfoService;
using PluginInterface;
using CommunicateInterface;
using UserInfoView;
using SaleService;
using System.Resources;


namespace UserInfoPlugin
{
    public class UserInfoPlugin : PluginInterface.Plugin
    {
        private string myName = "UserInfo";
        private string myConfigFileName = "UserInfoPlugin.xml";
        private string myConfigFilePath = @"UserInfoModule\Config\PluginConfig\";
        private string myDescription = "用户信息系统插件";

        public UserInfoPlugin()
        {
        }

        public override void Initialize()
        {
            base.Name = this.myName;
            base.ConfigFileName = this.myConfigFileName;
            base.ConfigFilePath = this.myConfigFilePath;
            base.PluginDescription = this.myDescription;
            base.CurLogIdentify = UtilLog.Enum.ELogIdentify.UserInfo;
            // The fields are assigned before the base setup is called, so anything it reads from
            // them is already set.
            base.Initialize();
        }

        public override Form GetForm(bool isLogoned)
        {
            try
            {
                // The channels are reassigned on every call, even when the cached form is
                // returned.
                UserInfoService.UserInfoMemoryData.GetInstance().UserInfoCommunicate = base.HttpCommunicate;
                // The address screens call SaleService, which sends through its named channels
                // ("SaleDelivery" in this plug-in's config) and titles the address grids with its
                // resource manager; the titles are in this module's resource file.
                SaleMemoryData.GetInstance().SaleCommunicates = base.HttpCommunicates;
                SaleMemoryData.GetInstance().SaleResourceManager = ResourceManager.CreateFileBasedResourceManager(UtilCommon.EnvironmentUtil.GetFullPath(@"UserInfoModule/Config/UserInfo.ch"), "", null);

                // The form is created only on the first call, and later calls return the same
                // instance.
                if (base.MyLogonedForm == null)
                {
                    base.MyLogonedForm = new UserInfoForm();
                }
                return base.MyLogonedForm;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
