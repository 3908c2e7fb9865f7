using System.Text;

using UtilCommon;

using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace ReportProtocol.Zenvovel.VO.ReportResultVO {
	/// <summary>
	/// Result of the 发售定向配售记录 query: RETCODE and MESSAGE from ResultVO, and the record count.
	/// </summary>
	public class SpecassignReportQueryResultVO: ResultVO {
		//总记录
		//<TC>10</TC>
		private string TC = string.Empty;

		public long RecordCount {
			//总记录
			//<TC>10</TC>
			get { return ConvertType.StrToLong(TC); }
		}

		public override string ToString() {
			StringBuilder resultContent = new StringBuilder();
			resultContent.Append("<RETCODE>" + RETCODE + "</RETCODE>");
			resultContent.Append("<MESSAGE>" + MESSAGE + "</MESSAGE>");
			resultContent.Append("<TC>" + TC + "</TC>");
			return resultContent.ToString();
		}
	}
}
