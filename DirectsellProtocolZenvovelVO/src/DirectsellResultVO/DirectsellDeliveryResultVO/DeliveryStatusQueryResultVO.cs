/*
 * Result of a system-status query; it stores one status flag as text in SS, exposes it as a short
 * converted both ways, and serializes it after the inherited header.
 */
using System.Text;
using UtilCommon;

namespace DirectsellProtocol.Zenvovel.VO.DirectsellResultVO.DirectsellDeliveryResultVO
{
#region 系统状态查询返回结果集----在回掉类中定义----在返回结果集中----返回结果
    /// <summary>
	/// 系统状态查询返回结果集
	/// </summary>
    public class DeliveryStatusQueryResultVO : CommunicateInterface.Zenvovel.VO.XmlVO.ResultVO
	{
		#region 变量
		/// <summary>
		/// 系统状态标志
		/// </summary>
		private string SS = string.Empty;
		
		#endregion
		
		#region 属性
		/// <summary>
		/// 系统状态标志
		/// </summary>
		public short SystemStatus
		{
			// SS is parsed as a short through ConvertType on each read, with nothing cached
			// between reads.
			get { return ConvertType.StrToShort(SS); }
			// Setting 3 stores "3", so ToString then writes <SS>3</SS> after the header.
			set { SS = value.ToString(); }
		}

		#endregion
		
		#region 重写Tostring
		/// <summary>
		/// 重写Tostring
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			StringBuilder xml = new StringBuilder();
			xml.Append("<RETCODE>" + RETCODE + "</RETCODE>");
			xml.Append("<MESSAGE>" + MESSAGE + "</MESSAGE>");
			// The status element comes last, after RETCODE and MESSAGE, and carries SS's stored
			// text rather than a reparsed number.
			xml.Append("<SS>" + SS + "</SS>");

			return xml.ToString();
		}
		#endregion 重写Tostring
	}

#endregion 系统状态查询返回结果集----在回掉类中定义----在返回结果集中----返回结果

}
