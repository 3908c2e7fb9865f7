using System;

namespace BillView.Library
{
	/// <summary>
	/// 把所有资源文件中的值读取到内存数据中的类
	/// </summary>
	public class ReaderResourceObject
	{
		/// <summary>
		/// 仓单系统资源文件getresourcestring方法
		/// </summary>
		/// <param name="str"></param>
		/// <returns></returns>
		public static string GetResourceString(string str)
		{
			// Stays empty only when the resource lookup throws (no resource file was loaded); a key
			// the resource manager lacks still comes back null.
			string ary = string.Empty;
			try
			{
				ary = BillService.BillMemoryData.GetInstance().BillResourceManager.GetString(str);
			}
			catch (Exception)
			{

			}
			return ary;
		}
	}
}
