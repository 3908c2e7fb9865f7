/*
 * Result header of a delivery-property query; it adds no fields and overrides ToString to write
 * the inherited RETCODE and MESSAGE elements.
 */
using System.Text;
using UtilCommon;

namespace DirectsellProtocol.Zenvovel.VO.DirectsellResultVO.DirectsellDeliveryResultVO
{
#region 交割属性查询返回结果集----在回掉类中定义----在返回列表集中----返回结果
    /// <summary>
	/// 交割属性查询返回结果集
	/// </summary>
    public class OrderDeliveryPropQueryResultVO : CommunicateInterface.Zenvovel.VO.XmlVO.ResultVO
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
			// The text returned is the RETCODE element followed by the MESSAGE element, values
			// inserted verbatim.
			return xml.ToString();
		}
		#endregion 重写Tostring
	}

#endregion 交割属性查询返回结果集----在回掉类中定义----在返回列表集中----返回结果

}
