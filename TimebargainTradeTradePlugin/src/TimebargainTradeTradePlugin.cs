/*
 * Sets this plugin's name, config file location, description and log identity on the Plugin base,
 * then builds its trade form on request. Before the form is returned, the base class's HTTP
 * communicators are copied into the shared TimebargainMemoryData instance.
 */
using System;
using System.Windows.Forms;
using PluginInterface;
using UtilLog.Enum;

namespace TimebargainTradeTradePlugin
{
  public class TimebargainTradeTradePlugin : Plugin
  {
    private string myName = "Timebargain_Trade";
    private string myConfigFileName = "TimebargainTradePlugin.xml";
    private string myConfigFilePath = "TimebargainModule\\Config\\PluginConfig\\";
    private string myDescription = "订单交易插件";

    /// <summary>
    /// 初始化插件
    /// </summary>
    public override void Initialize()
    {
      base.Name = this.myName;
      base.ConfigFileName = this.myConfigFileName;
      base.ConfigFilePath = this.myConfigFilePath;
      base.PluginDescription = this.myDescription;
      base.CurLogIdentify = ELogIdentify.TimebarginTrade;

      base.Initialize();
    }

    public override Form GetForm(bool isLogoned)
    {
      try
      {
        // This runs on every call, even when the form already exists, so the shared instance
        // always holds the base's current communicators.
        TimebargainService.TimebargainMemoryData.GetInstance().TimebargainCommunicate = base.HttpCommunicate;
        TimebargainService.TimebargainMemoryData.GetInstance().TimebargainCommunicates = base.HttpCommunicates;

        //登陆后
        if (base.MyLogonedForm == null)
        {
          // The form is created once; later calls return the cached MyLogonedForm.
          TimebargainTradeView.TimebargainTrade myForm = new TimebargainTradeView.TimebargainTrade();

          base.MyLogonedForm = myForm;
        }
        return base.MyLogonedForm;

      }
      catch (Exception e)
      {
        throw e;
      }
    }
  }
}
