/*
 * Identifies a sale quote plugin to its host and builds its window when asked. Initialize copies
 * fixed name, config and log values into the base Plugin and then calls base.Initialize. GetForm
 * reads a server list from a config file and picks a server for the current network. It wraps that
 * server in a quote MainWindow, shares the base HTTP communicators through SaleMemoryData, and
 * returns one cached MainForm.
 */
using System;
using PluginInterface;
using System.Windows.Forms;
using SYSCommon;
using PluginInterface.Service;
using PluginInterface.VO;
using UtilCommon;
using HQClient.zenvovel.VO;
using SaleService;
using HQClient.zenvovel.View;

namespace SaleHQPlugin
{
    public class SaleHQPlugin : Plugin
    {
        #region 私有变量声明区
        private string myName = "Sale_HQSystem";
        private string myConfigFileName = "SaleHQPlugin.xml";
        /// <summary>
        /// GetForm looks for this file under myConfigFilePath, not under myHQConfigFilePath.
        /// </summary>
        private string myHQConfigFileName = "ISSUEHQPlugin.xml";
        private string myConfigFilePath = "SaleModule\\Config\\PluginConfig\\";
        /// <summary>
        /// Passed to the quote window as its ConfigPath.
        /// </summary>
        private string myHQConfigFilePath = "SaleModule\\Config\\";
        private string myDescription = "直供挂单行情插件";
        #endregion

        #region 接口方法实现区
        /// <summary>
        /// 初始化
        /// </summary>
        public override void Initialize()
        {
            this.Name = this.myName;
            this.ConfigFileName = this.myConfigFileName;
            this.ConfigFilePath = this.myConfigFilePath;
            this.PluginDescription = this.myDescription;
            this.CurLogIdentify = UtilLog.Enum.ELogIdentify.SaleHQ;
            base.Initialize();
        }

        /// <summary>
        /// 返回插件对应窗体
        /// 这个方法可能在任何时候被主控调用,因此需要实现单例
        /// </summary>
        /// <param name="isLogoned"></param>
        /// <returns></returns>
        public override Form GetForm(Boolean isLogoned)
        {
            try
            {
                String hqConfigFullPath = EnvironmentUtil.GetFullPath(this.myConfigFilePath + this.myHQConfigFileName);
                PluginConfigInfoVO pluginConfigInfoVO = ConfigInfoService.GetPluginInfo(hqConfigFullPath);
                int curNetWork = CommonMemoryData.GetInstance().SysConfigInfo.CurNetwork;
                // The choice depends on both the configured server list and the network index held
                // in shared system config.
                ServerInfoVO serverInfoVO = RandSelectService.GetServer(pluginConfigInfoVO.ServerInfoListDictionary, curNetWork);

                ParameterInfoVO parameterInfo = new ParameterInfoVO();
                parameterInfo.IPAddress = serverInfoVO.IPAddress;
                parameterInfo.Port = serverInfoVO.Port;
                parameterInfo.HttpPort = serverInfoVO.HttpPort;

                parameterInfo.ConfigPath = this.myHQConfigFilePath;
                // A window is built on each call, but only the one from the first call is wrapped,
                // because later calls return the cached form.
                MainWindow hqForm = new MainWindow(parameterInfo, "SaleHQ");

                // These are reassigned on every call, not only when the form is first created.
                SaleMemoryData.GetInstance().SaleCommunicate = base.HttpCommunicate;
                SaleMemoryData.GetInstance().SaleCommunicates = base.HttpCommunicates;
                // Later calls return the same form and take no account of their isLogoned value.
                if (this.MyLogonedForm == null)
                {
                    this.MyLogonedForm = new SaleHQ.MainForm(isLogoned, hqForm);
                }

                return this.MyLogonedForm;

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
    }
}
