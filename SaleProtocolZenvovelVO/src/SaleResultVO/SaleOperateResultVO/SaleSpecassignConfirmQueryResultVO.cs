/*
 * Holds the summary result of a guarantee-request query. It adds only a ToString that writes the
 * inherited return code and message as tags.
 */
using System.Text;
using UtilCommon;
using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace SaleProtocol.Zenvovel.VO.SaleResultVO.SaleOperateResultVO
{
	/// <summary>
	/// 担保查询VO
	/// </summary>
    public class SaleSpecassignConfirmQueryResultVO : ResultVO
	{
		/// <summary>
		/// 方法名：ToString
		/// 功能：ToString
		/// 参数说明：无参数
		/// 返回：string
		/// 创建日期：  2010-09-2
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			// The output is always two tags, RETCODE then MESSAGE, and holds no count or record
			// data.
			StringBuilder Data = new StringBuilder();
			Data.Append("<RETCODE>" + RETCODE + "</RETCODE>");
			Data.Append("<MESSAGE>" + MESSAGE + "</MESSAGE>");
			return Data.ToString();
		}
	}
}
