/*
 * Sets up the issue-trade plugin and hands its main window to the host. Initialize copies the
 * plugin's name, config file, description and log identity into the base class. GetForm passes the
 * plugin's HTTP communicators to the shared IssueMemoryData instance, then creates the IssueTrade
 * form once and reuses it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using PluginInterface;
using UtilLog;
using UtilLog.Enum;
using IssueService;
using CommunicateInterface.Zenvovel.Interface;
using IssueTradeView;


namespace PluginService
{
    public class ISSUETradePlugin : Plugin
    {

        public ISSUETradePlugin()
        {
        }

        /// <summary>
        /// 插件初始化
        /// </summary>
        public override void Initialize()
        {
            // These values are assigned first so they are already in place when base.Initialize
            // runs.
            base.Name = this.myName;
            base.ConfigFileName = this.myConfigFileName;
            base.ConfigFilePath = this.myConfigFilePath;
            base.PluginDescription = this.myDescription;
            base.CurLogIdentify = ELogIdentify.IssueTrade;
            base.Initialize();
        }

        /// <summary>
        /// 获取登录后窗体
        /// </summary>
        public override System.Windows.Forms.Form GetForm(bool isLogoned)
        {
            try
            {
                // The communicators are copied on every call, even when the existing form is
                // returned.
                IssueMemoryData.GetInstance().IssueCommunicate = (ICommunicate)HttpCommunicate;
                IssueMemoryData.GetInstance().IssueCommunicates = (Dictionary<string, ICommunicate>)this.HttpCommunicates;
                // Only the first call creates the form; later calls return that same instance.
                if (MyLogonedForm == null)
                {
                    IssueTrade _Trade = new IssueTrade();
                    this.MyLogonedForm = _Trade;
                }

                return this.MyLogonedForm;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #region 私有变量

        string myName = "ISSUE_Trade";
        string myConfigFileName = "ISSUETradePlugin.xml";
        /// <summary>
        /// This is a relative folder that ends in a backslash.
        /// </summary>
        string myConfigFilePath = "ISSUEModule\\Config\\PluginConfig\\";
        string myDescription = "发售交易插件";

        #endregion

    }
}
