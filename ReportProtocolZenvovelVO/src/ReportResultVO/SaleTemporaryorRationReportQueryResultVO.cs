/*
 * Summary section of the report reply: a record count and three totals kept as raw strings. TC,
 * TRN and TAR parse to long and TRF to double on each read. ToString writes the inherited RETCODE
 * and MESSAGE before the four summary tags, in declaration order.
 */
using System.Text;

using UtilCommon;

using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace ReportProtocol.Zenvovel.VO.ReportResultVO {
	public class SaleTemporaryorRationReportQueryResultVO: ResultVO {
		//总记录
		//<TC>2</TC>
		private string TC = string.Empty;

		//总配量
		//<TRN>50</TRN>
		private string TRN = string.Empty;

		//总配成功量
		//<TAR>30</TAR>
		private string TAR = string.Empty;

		//总手续费
		//<TRF>10.5</TRF>
		private string TRF = string.Empty;

		public long RecordCount {
			//总记录
			//<TC>2</TC>
			get { return ConvertType.StrToLong(TC); }
		}

		public long TotalTrationQuty {
			//总配量
			//<TRN>50</TRN>
			get { return ConvertType.StrToLong(TRN); }
		}

		public long TrationATotalQuty {
			//总配成功量
			//<TAR>30</TAR>
			get { return ConvertType.StrToLong(TAR); }
		}

		/// <summary>
		/// Parsed as double so a fractional fee is kept: &lt;TRF&gt;10.5&lt;/TRF&gt; gives 10.5,
		/// while the other totals here parse to whole numbers.
		/// </summary>
		public double TotalTrationFee {
			//总手续费
			//<TRF>10.5</TRF>
			get { return ConvertType.StrToDouble(TRF); }
		}

		public override string ToString() {
			StringBuilder resultContent = new StringBuilder();
			resultContent.Append("<RETCODE>" + RETCODE + "</RETCODE>");
			resultContent.Append("<MESSAGE>" + MESSAGE + "</MESSAGE>");
			resultContent.Append("<TC>" + TC + "</TC>");
			resultContent.Append("<TRN>" + TRN + "</TRN>");
			resultContent.Append("<TAR>" + TAR + "</TAR>");
			resultContent.Append("<TRF>" + TRF + "</TRF>");
			return resultContent.ToString();
		}
	}
}
