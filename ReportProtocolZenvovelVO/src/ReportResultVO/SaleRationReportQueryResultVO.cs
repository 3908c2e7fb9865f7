/*
 * Summary section of the report reply, holding a record count and a total quantity as raw strings
 * that are both parsed to long on each read. ToString writes the RETCODE and MESSAGE inherited
 * from ResultVO first, then TC and TQ.
 */
using System.Text;

using UtilCommon;

using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace ReportProtocol.Zenvovel.VO.ReportResultVO {
	public class SaleRationReportQueryResultVO: ResultVO {
		//总记录
		//<TC>10</TC>
		private string TC = string.Empty;

		//总配量
		//<TQ>100</TQ>
		private string TQ = string.Empty;

		public long RecordCount {
			//总记录
			//<TC>10</TC>
			get { return ConvertType.StrToLong(TC); }
		}

		public long TotalRationQty {
			//总配量
			//<TQ>100</TQ>
			get { return ConvertType.StrToLong(TQ); }
		}

		public override string ToString() {
			StringBuilder resultContent = new StringBuilder();
			resultContent.Append("<RETCODE>" + RETCODE + "</RETCODE>");
			resultContent.Append("<MESSAGE>" + MESSAGE + "</MESSAGE>");
			resultContent.Append("<TC>" + TC + "</TC>");
			resultContent.Append("<TQ>" + TQ + "</TQ>");
			return resultContent.ToString();
		}
	}
}
