/*
 * Registers the user message module with the plugin host and supplies its window. Initialize fills
 * in the plugin's name, config file location, description and log identity, then runs the base
 * setup. GetForm passes the host's HTTP communicator to the shared message data singleton. It then
 * creates a message form on the first call and returns that same form on later calls.
 */
using System;
using System.Windows.Forms;
using PluginInterface;
using UtilLog.Enum;
using UserMessageView;
using CommunicateInterface;
using UserMessageService;

namespace UserMessagePlugin
{
    public class UserMessagePlugin : Plugin
    {
        #region 插件信息字符串

        /// <summary>
        /// 插件名
        /// </summary>
        private string myName = "UserMessage";

        /// <summary>
        /// 插件配置文件名
        /// </summary>
        private string myConfigFileName = "UserMessagePlugin.xml";

        /// <summary>
        /// 插件配置文件目录
        /// </summary>
        private string myConfigFilePath = "UserMessageModule\\Config\\PluginConfig\\";

        /// <summary>
        /// 插件描述
        /// </summary>
        private string myDescription = "用户消息系统插件";

        #endregion

        #region 方法

        /// <summary>
        /// 初始化函数，完成插件必须参数的初始化
        /// </summary>
        public override void Initialize()
        {
            this.Name = myName;
            this.ConfigFileName = myConfigFileName;
            this.ConfigFilePath = myConfigFilePath;
            this.PluginDescription = myDescription;
            this.CurLogIdentify = ELogIdentify.Message;
            // The fields are assigned before base.Initialize, so they are already in place when
            // the base setup runs.
            base.Initialize();
        }

        /// <summary>
        /// 得到插件界面
        /// </summary>
        public override Form GetForm(bool isLogoned)
        {
            try
            {
                #region 用户消息服务初始化

                // Assigned on every call, even when the form already exists, so the singleton
                // holds the current HttpCommunicate value.
                UserMessageMemoryData.GetInstance().UserMessageCommunicate = this.HttpCommunicate;
                //如果当前界面为空，则初始化
                if (this.MyLogonedForm == null)
                {
                    // Created once; isLogoned is not consulted, so the same form is returned
                    // whether or not the user is logged on.
                    UserMessageForm MyUserMessageForm = new UserMessageForm();
                    this.MyLogonedForm = MyUserMessageForm;
                }
                return this.MyLogonedForm;

                #endregion
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion
    }
}
