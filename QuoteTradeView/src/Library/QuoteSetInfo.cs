/*
 * Loads per-user quote settings from an INI file into static fields, which other code reads after
 * InitQuoteSetInfo has run. Each value is read from the Set section inside its own try block. A
 * bad or missing key therefore falls back to a fixed default without disturbing the others.
 * Failures outside those blocks, such as building the path or opening the file, are logged rather
 * than thrown. In that case the remaining fields keep their previous values.
 */
using System;
using UtilFile.INI;
using System.Windows.Forms;
using UtilSendMessage;

namespace QuoteTradeView.Library
{
	/// <summary>
	/// 读取用户设置报价类
	/// </summary>
	public class QuoteSetInfo
	{
		#region 属性

		/// <summary>
		/// 是否启动锁定
		/// </summary>
		public static bool LockEnable;
		/// <summary>
		/// 启动锁定时间
		/// </summary>
		public static int LockTime;
		/// <summary>
		/// 全局对话框显示设置
		/// </summary>
		public static bool ShowDialog;
		/// <summary>
		/// 全局失败对话框显示
		/// </summary>
		public static bool FailShowDialog;
		/// <summary>
		/// 滚动信息窗口停留时间
		/// </summary>
		public static int FloatAlertWindowStayTime;
		/// <summary>
		/// 成功对话框显示
		/// </summary>
		public static bool SuccessShowDialog;
		/// <summary>
		/// 确认是否垫差单选按钮是否被选中
		/// </summary>
		public static bool CheckBoxDianCha;
		/// <summary>
		/// 互换协议当前值radio
		/// </summary>
		public static int HQAgreement = 0;

		/// <summary>
		/// “我的商品”合集
		/// </summary>
		public static string[] MyCommodityID = null;
		#endregion

		/// <summary>
		/// 初始化配置文件信息方法
		/// </summary>
		public static void InitQuoteSetInfo()
		{
			try
			{
				// Prefixing the current user ID gives each user a separate file; for example, user
				// 1001 reads QuoteModule/Config/1001QuoteTradeSet.ini.
				string FilePath = UtilCommon.EnvironmentUtil.GetFullPath("QuoteModule/Config/" + SYSCommon.CommonMemoryData.GetInstance().CurUserID + "QuoteTradeSet.ini");
				IniFile f = new IniFile(FilePath);
				try
				{
					LockEnable = UtilCommon.ConvertType.StrToBool(f.IniReadValue("Set", "LockEnable"));
					LockTime = UtilCommon.ConvertType.StrToInt(f.IniReadValue("Set", "LockTime"));
				}
				catch (Exception)
				{
					// Both lock values share one try block, so a failure reading either resets
					// both to defaults: locking on and a lock time of 12.
					LockEnable = true;
					LockTime = 12;
				}

				try
				{
					ShowDialog = UtilCommon.ConvertType.StrToBool(f.IniReadValue("Set", "ShowDialog"), true);
				}
				catch (Exception)
				{
					ShowDialog = true;
				}
				try
				{
					FailShowDialog = UtilCommon.ConvertType.StrToBool(f.IniReadValue("Set", "FailShowDialog"), true);
				}
				catch (Exception)
				{
					FailShowDialog = true;
				}
				try
				{
					FloatAlertWindowStayTime = UtilCommon.ConvertType.StrToInt(f.IniReadValue("Set", "FloatAlertWindowStayTime"));
				}
				catch (Exception)
				{
					FloatAlertWindowStayTime = 5;
				}
				
				try
				{
					HQAgreement = UtilCommon.ConvertType.StrToInt(f.IniReadValue("Set", "HQAgreement"));
				}
				catch (Exception)
				{
					HQAgreement = 0;
				}
				
				try
				{
					SuccessShowDialog = UtilCommon.ConvertType.StrToBool(f.IniReadValue("Set", "SuccessShowDialog"));
				}
				catch (Exception)
				{
					SuccessShowDialog = true;
				}
				
				try
				{
					CheckBoxDianCha = UtilCommon.ConvertType.StrToBool(f.IniReadValue("Set", "CheckBoxDianCha"));
				}
				catch (Exception)
				{
					CheckBoxDianCha = true;
				}
				
				try
				{
					string commodityID = f.IniReadValue("Set", "MyCommodityID");
					// A value such as "A,B" becomes two IDs. An empty value splits into a single
					// empty string, which the check below turns into null, so null means no
					// commodities are set.
					MyCommodityID = commodityID.Split(new char[] { ',' });
					if (MyCommodityID.Length == 1 && (string.IsNullOrEmpty(MyCommodityID[0])))
					{
						MyCommodityID = null;
					}
				}
				catch (Exception)
				{
					MyCommodityID = null;
				}

			}
			catch (Exception e)
			{
				QuoteService.QuoteMemoryData.GetInstance().QuoteLogger.Error("初始化报价系统设置项出错，错误原因：" + e.Message);
			}
		}
	}
}
