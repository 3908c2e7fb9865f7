/*
 * Registers the bank interface as a plugin. Initialize fills in the base class's name, config file
 * location, description and log identity. GetForm hands the plugin's HTTP communicator to the
 * shared BankMemoryData singleton, then returns one bank form that is created on first use. The
 * communicator is reassigned on every GetForm call, before the form check.
 */
using System;

namespace BankInterfacePlugin
{
    /// <summary>
    /// 银行接口插件的描述信息
    /// </summary>
    public class BankInterfacePlugin : PluginInterface.Plugin
    {
        #region MemberVariable
        /// <summary>
        /// 插件的配置文件名
        /// </summary>
        private string myConfigFileName = "BankInterfacePlugin.xml";
        /// <summary>
        /// 插件的配置文件路径
        /// </summary>
        private string myConfigFilePath = "BankModule\\Config\\PluginConfig\\";
        /// <summary>
        /// 银行接口插件的描述
        /// </summary>
        private string myDescription = "银行接口插件";
        /// <summary>
        /// 银行接口名称
        /// </summary>
        private string myName = "BankInterface";
        #endregion

        #region Method
        #region 重载基类
        /// <summary>
        /// 获取插件窗体
        /// </summary>
        /// <param name="isLogoned">是否登入系统</param>
        /// <returns>插件窗体</returns>
        public override System.Windows.Forms.Form GetForm(bool isLogoned)
        {
            try
            {
                // 网络通讯对象传入后台与内存交换数据
                BankService.BankMemoryData.GetInstance().BankCommunicate = this.HttpCommunicate;

                // A form is built only when none is cached, so repeated calls return the same
                // BankForm instance.
                if (this.MyLogonedForm == null)
                {
                    BankView.BankForm bankForm = new BankView.BankForm();
                    this.MyLogonedForm = bankForm;
                }
            }
            catch (Exception exception)
            {
                throw exception;
            }

            return this.MyLogonedForm;
        }

        /// <summary>
        /// 初始化插件
        /// </summary>
        public override void Initialize()
        {
            // The plugin's identity and config location are assigned first, so they are already in
            // place when base.Initialize runs.
            this.Name = myName;
            this.ConfigFileName = myConfigFileName;
            this.ConfigFilePath = myConfigFilePath;
            this.PluginDescription = myDescription;
            this.CurLogIdentify = UtilLog.Enum.ELogIdentify.BankInterface;
            base.Initialize();
        }

        #endregion
        #endregion
    }
}
