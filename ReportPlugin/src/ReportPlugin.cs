/*
 * Registers the report plugin's name, config file location, description and log identity with the
 * Plugin base before base initialization, then serves its window on request. Each GetForm call
 * first hands the plugin's HttpCommunicate to the shared ReportMemoryData instance, then returns
 * one lazily created ReportForm cached in MyLogonedForm.
 */
using System;
using System.Windows.Forms;
using PluginInterface;
using ReportService;
using ReportSystem;
using UtilLog.Enum;
using CommunicateInterface.Zenvovel.Interface;

namespace ReportPlugin
{
	public class ReportPlugin : Plugin
	{
	    //插件名称
        private string myName = "Report";
        //配置文件名称
        private string myConfigFileName = "ReportPlugin.xml";
        //插件配置文件路径
        private string myConfigFilePath = @"ReportModule\Config\PluginConfig\";
        //插件描述
        private string myDescription = "报表系统插件";

        /// <summary>
        /// 初始化插件，在加载插件后直接被调用或者达到插件定义结束运行后返回注销时候被调用
        /// </summary>
        public override void Initialize()
        {
            //以下三行代码为插件与其实体之间的映射
            this.Name = this.myName;
            this.ConfigFileName = this.myConfigFileName;
            this.ConfigFilePath = this.myConfigFilePath;

            //以下代码为对插件的描述
            this.PluginDescription = this.myDescription;

            //以下代码为插件定义自身的功能属性
            this.CurLogIdentify = ELogIdentify.Report;
            base.Initialize();
        }

        /// <summary>
        /// 获取插件显示的窗体
        /// </summary>
        public override Form GetForm(Boolean isLogoned)
        {
            try
            {
                // This runs on every call, even when the cached form is reused, so the shared
                // instance holds the plugin's current communicator.
                ReportService.ReportMemoryData.GetInstance().ReportCommunicate = this.HttpCommunicate;

                // The form is built once; isLogoned is not checked, so every later call returns
                // the same instance.
                if (this.MyLogonedForm == null)
                {
                    ReportForm myReportForm = new ReportForm();
                    this.MyLogonedForm = (Form) myReportForm;
                }
                return this.MyLogonedForm;
            }
            catch (Exception objException)
            {
                throw objException;
            }
        }
	}
}
