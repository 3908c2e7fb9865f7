/*
 * Summary section of the report reply: a record count and two totals held as raw strings and
 * parsed on each read. RETCODE and MESSAGE come from the ResultVO base and lead the ToString
 * output, ahead of the three summary tags.
 */
using System.Text;

using UtilCommon;

using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace ReportProtocol.Zenvovel.VO.ReportResultVO {
	public class SaleKFirmRewardBillHReporQueryResultVO: ResultVO {
		//总记录
		//<TC>10</TC>
		private string TC = string.Empty;

		//总配量
		//<TRQ>100.5</TRQ>
		private string TRQ;

		//总短配量
		//<TSQ>50.5</TSQ>
		private string TSQ;

		public long RecordCount {
			//总记录
			//<TC>10</TC>
			get { return ConvertType.StrToLong(TC); }
		}

		public double TrationQuty {
			//总配量
			//<TRQ>100.5</TRQ>
			get { return ConvertType.StrToDouble(TRQ); }
		}

		public double TrationStaticQuty {
			//总短配量
			//<TSQ>50.5</TSQ>
			get { return ConvertType.StrToDouble(TSQ); }
		}

		public override string ToString() {
			StringBuilder resultContent = new StringBuilder();
			// TRQ and TSQ start as null rather than empty, but concatenation prints both cases as
			// an empty pair, such as <TRQ></TRQ>.
			resultContent.Append("<RETCODE>" + RETCODE + "</RETCODE>");
			resultContent.Append("<MESSAGE>" + MESSAGE + "</MESSAGE>");
			resultContent.Append("<TC>" + TC + "</TC>");
			resultContent.Append("<TRQ>" + TRQ + "</TRQ>");
			resultContent.Append("<TSQ>" + TSQ + "</TSQ>");
			return resultContent.ToString();
		}
	}
}
