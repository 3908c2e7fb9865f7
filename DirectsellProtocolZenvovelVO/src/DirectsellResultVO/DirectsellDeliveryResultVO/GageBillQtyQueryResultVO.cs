/*
 * Result header of an available warehouse-receipt total query; it only overrides ToString to write
 * the inherited RETCODE and MESSAGE.
 */
using System.Text;
using UtilCommon;

namespace DirectsellProtocol.Zenvovel.VO.DirectsellResultVO.DirectsellDeliveryResultVO
{
#region 可用仓单总量查询返回结果集
    /// <summary>
	/// 可用仓单总量查询返回结果集
	/// </summary>
   	public class GageBillQtyQueryResultVO : CommunicateInterface.Zenvovel.VO.XmlVO.ResultVO
	{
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

			// Produces RETCODE then MESSAGE, nothing more.
			return xml.ToString();
		}
		#endregion 重写Tostring
	}

#endregion 可用仓单总量查询返回结果集

}
