/*
 * Plugs the bill system into the plugin host: Initialize sets the name, config file location,
 * description and log identity, then runs the base setup. GetForm hands the base class's
 * communication objects to the bill and sale memory singletons before returning the plugin's form.
 */
using System;
using System.Windows.Forms;
using UtilLog.Enum;
using BillService;
using BillView;
namespace BillPlugin
{
	public class BillPlugin : PluginInterface.Plugin
	{

		#region 变量
		private string myName = "Bill";
		private string myConfigFileName = "BillPlugin.xml";
		private string myConfigFilePath = "BillModule\\Config\\PluginConfig\\";
		private string myDescription = "仓单系统插件";
		#endregion

		#region 方法

		/// <summary>
		/// 构造函数
		/// </summary>
		public BillPlugin()
		{
		}

		/// <summary>
		/// 初始化
		/// </summary>
		public override void Initialize()
		{
			// All these base-class properties are assigned before base.Initialize is called.
			Name = myName;
			ConfigFileName = myConfigFileName;
			ConfigFilePath = myConfigFilePath;
			PluginDescription = myDescription;
			CurLogIdentify = ELogIdentify.Bill;
			base.Initialize();
		}

        public override Form GetForm(bool isLogoned)
        {
            try
            {
                //将通讯组件对象给仓单系统数据类
                BillMemoryData.GetInstance().BillCommunicate = HttpCommunicate;
                //仓单窗体的交收通讯对象取自销售系统；销售插件未设置时用本插件配置的
                if (SaleService.SaleMemoryData.GetInstance().SaleCommunicates == null)
                {
                    SaleService.SaleMemoryData.GetInstance().SaleCommunicates = HttpCommunicates;
                }
                //创建界面对象
                if (MyLogonedForm == null)
                {
                    // The form is built only on the first call and then reused; isLogoned is never
                    // consulted, so every call returns this same instance.
                    BillForm curPlugin = new BillForm();
                    MyLogonedForm = curPlugin;
                }
                //返回界面
                return MyLogonedForm;
            }
            catch (Exception e)
            {
                throw e;
            }
        }
		#endregion
	}
}
