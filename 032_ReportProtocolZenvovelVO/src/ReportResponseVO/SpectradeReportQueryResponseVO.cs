using System.Text;

using CommunicateInterface.Zenvovel.VO.XmlVO;
using ReportProtocol.Zenvovel.VO.ReportResultVO;

namespace ReportProtocol.Zenvovel.VO.ReportResponseVO {
	/// <summary>
	/// Reply to the 发售定向配售成交 query. Only the result section is read; RESULT stays null unless
	/// filled from outside.
	/// </summary>
	public class SpectradeReportQueryResponseVO: ResponseVO {
		//主体段
		//<RESULT>...</RESULT>
		private SpectradeReportQueryResultVO RESULT;

		public SpectradeReportQueryResultVO Result {
			//主体段
			//<RESULT>...</RESULT>
			get { return RESULT; }
		}

        protected override void SetProtocolName()
        {
			protocolName = EProtocolName.spectrade_report_query.ToString();
		}

		/// <summary>
		/// Banner line, then the result section, or a marker when it is missing.
		/// </summary>
		public override string ToString() {
			StringBuilder responseContent = new StringBuilder();
			responseContent.Append("##########" + protocolName + "##########\r\n");
			if(RESULT!=null){
				responseContent.Append(RESULT.ToString());
			}else{
				responseContent.Append("RESULT为null");
			}
			return responseContent.ToString();
		}
	}
}
