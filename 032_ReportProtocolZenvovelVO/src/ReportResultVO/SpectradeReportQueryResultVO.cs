using System.Text;

using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace ReportProtocol.Zenvovel.VO.ReportResultVO {
	/// <summary>
	/// Result of the 发售定向配售成交 query: only RETCODE and MESSAGE from ResultVO.
	/// </summary>
	public class SpectradeReportQueryResultVO: ResultVO {
		public override string ToString() {
			StringBuilder resultContent = new StringBuilder();
			resultContent.Append("<RETCODE>" + RETCODE + "</RETCODE>");
			resultContent.Append("<MESSAGE>" + MESSAGE + "</MESSAGE>");
			return resultContent.ToString();
		}
	}
}
