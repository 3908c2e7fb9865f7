/*
 * Summary section of the report reply, with a record count parsed to long and a total parsed to
 * double, both read from raw strings on each access.
 */
using System.Text;

using UtilCommon;

using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace ReportProtocol.Zenvovel.VO.ReportResultVO {
	public class SaletoBeRationedReportQueryResultVO: ResultVO {
		//总记录
		//<TC>10</TC>
		private string TC = string.Empty;

		//总已配量
		//<TAD>100.5</TAD>
		private string TAD;

		public long RecordCount {
			//总记录
			//<TC>10</TC>
			get { return ConvertType.StrToLong(TC); }
		}

		public double TrationATotalQuty {
			//总已配量
			//<TAD>100.5</TAD>
			get { return ConvertType.StrToDouble(TAD); }
		}

		public override string ToString() {
			StringBuilder resultContent = new StringBuilder();
			resultContent.Append("<RETCODE>" + RETCODE + "</RETCODE>");
			resultContent.Append("<MESSAGE>" + MESSAGE + "</MESSAGE>");
			resultContent.Append("<TC>" + TC + "</TC>");
			// TAD starts as null rather than empty, yet either state prints as an empty pair,
			// <TAD></TAD>.
			resultContent.Append("<TAD>" + TAD + "</TAD>");
			return resultContent.ToString();
		}
	}
}
