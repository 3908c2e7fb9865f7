/*
 * Represents the result of a spot pending-order query with only the inherited return code and
 * message, which ToString writes between tags.
 */
using System.Text;
using UtilCommon;
using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace ReactProtocol.Zenvovel.VO.ReactResultVO
{
	/// <summary>
	/// <功能>现货挂单查询返回的返回码结构</功能>
	/// <日期>2018.01.09</日期>
	/// </summary>
	public class SpotPendingOrderQueryResultVO : ResultVO
    {

        public override string ToString()
		{
			StringBuilder sbTmp = new StringBuilder();
			sbTmp.Append("<RETCODE>" + this.RETCODE + "</RETCODE>");
			sbTmp.Append("<MESSAGE>" + this.MESSAGE + "</MESSAGE>");
			return sbTmp.ToString();
		}
	}
}
