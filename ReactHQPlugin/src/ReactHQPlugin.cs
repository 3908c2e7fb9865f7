/*
 * Registers this quote plugin's name, config file location, description and log identity with the
 * Plugin base, then builds its main window on demand. Initialize sets these values before running
 * the base initialization, and GetForm creates one MainWindow from the base's server info and
 * reuses it afterwards.
 */
using System;
using System.Windows.Forms;

using PluginInterface;
using HQClient.zenvovel.View;
using HQClient.zenvovel.VO;

namespace QuoteHQPlugin
{
    public class ReactHQPlugin : Plugin
    {
        #region 变量
        private string myName = "React_HQSystem";
        private string myConfigFileName = "ReactHQPlugin.xml";
        private string myConfigFilePath = "ReactModule\\Config\\PluginConfig\\";
        /// <summary>
        /// Handed to the window as its ConfigPath, separate from the plugin's own config folder
        /// above.
        /// </summary>
        private string myHQConfigFilePath = "ReactModule\\Config\\";
        private string myDescription = "应价行情系统插件";
        #endregion

        //初始化
        public override void Initialize()
        {
            base.Name = myName;
            base.ConfigFileName = myConfigFileName;
            base.ConfigFilePath = myConfigFilePath;
            base.PluginDescription = myDescription;
            base.CurLogIdentify = UtilLog.Enum.ELogIdentify.ReactHQ;

            //初始化数据接收系统模块
            base.Initialize();
        }

        /// <summary>
        /// 获取窗口
        /// </summary>
        /// <param name="isLogoned">是否登录登录过</param>
        /// <returns></returns>
        public override Form GetForm(bool isLogoned)
        {           
            try
            {
                // The window is built only once. Later calls return the cached form whatever
                // isLogoned is, so server info changes after the first call never reach the
                // window.
                if (base.MyLogonedForm == null)
                {
                    ParameterInfoVO paramVO = new ParameterInfoVO();
                    paramVO.IPAddress= base.ServerInfo.IPAddress;
                    paramVO.Port = base.ServerInfo.Port;
                    paramVO.HttpPort = base.ServerInfo.HttpPort;
                    paramVO.ConfigPath = myHQConfigFilePath;

                    base.MyLogonedForm = new MainWindow(paramVO, "ReactHQ");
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
