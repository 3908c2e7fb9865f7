/*
 * Wraps the quote module's shared ResourceManager so that lookups never throw. An exception yields
 * an empty string or null instead. The three static fields are fetched once, when the class is
 * first initialized, and keep whatever the lookup returned at that moment.
 */
using System;
using System.Text;
using System.Resources;
using System.Data;

namespace QuoteTradeView.Library
{
	/// <summary>
	/// 把所有资源文件中的值读取到内存数据中的类
	/// </summary>
	public class ReaderResourceObject
	{
		/// <summary>
		/// 报价系统资源文件getresourcestring方法
		/// </summary>
		/// <param name="str"></param>
		/// <returns></returns>
		public static string GetResourceString(string str)
		{
			string ary = string.Empty;
			try
			{
				ary = QuoteService.QuoteMemoryData.GetInstance().QuoteResourceManager.GetString(str);
			}
			catch (Exception)
			{
				
			}
			// A missing key can still return null, because ResourceManager.GetString returns null
			// for unknown names; the empty string is returned only after an exception.
			return ary;
		}

		/// <summary>
		/// 报价系统资源文件getresourceobject方法
		/// </summary>
		/// <param name="str"></param>
		/// <returns></returns>
		public static object GetResourceObject(string str)
		{
			object ary = null;
			try
			{
				ary = QuoteService.QuoteMemoryData.GetInstance().QuoteResourceManager.GetObject(str);
			}
			catch (Exception)
			{
				
			}
			return ary;
		}
		/// <summary>
		/// 读取报价系统资源文件ShowAll属性
		/// </summary>
		public static string SHOWALL = ReaderResourceObject.GetResourceString("ShowAll");
		/// <summary>
		/// 读取报价系统资源文件TOTAL属性
		/// </summary>
		public static string TOTAL = ReaderResourceObject.GetResourceString("TOTAL");
		/// <summary>
		/// 读取报价系统资源文件TOTALNUM属性
		/// </summary>
		public static string TOTALNUM = ReaderResourceObject.GetResourceString("TOTALNUM");
		
	}
}
