/*
 * Models the reply to the paired report query: a RESULT summary plus a RESULTLIST of records,
 * readable through getters only. ToString prints the protocol header, the summary, and then one
 * line for each record. When a section or the inner list is null, a marker text is printed in its
 * place.
 */
using System.Text;

using UtilCommon;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using ReportProtocol.Zenvovel.VO.ReportResultVO;
using ReportProtocol.Zenvovel.VO.ReportResultListVO;

namespace ReportProtocol.Zenvovel.VO.ReportResponseVO {
	public class SaleTemporaryorRationReportQueryResponseVO: ResponseVO {
		//主体段
		//<RESULT>...</RESULT>
		private SaleTemporaryorRationReportQueryResultVO RESULT;

		//列表
		//<RESULTLIST>...</RESULTLIST>
		private SaleTemporaryorRationReportQueryResultListVO RESULTLIST;

		public SaleTemporaryorRationReportQueryResultVO Result {
			//主体段
			//<RESULT>...</RESULT>
			get { return RESULT; }
		}

		public SaleTemporaryorRationReportQueryResultListVO ResultList {
			//列表
			//<RESULTLIST>...</RESULTLIST>
			get { return RESULTLIST; }
		}

        protected override void SetProtocolName()
        {
			// The enum member matches the one the request uses, giving both the same header text.
			protocolName = EProtocolName.sale_temporaryorration_report_query.ToString();
		}

		public override string ToString() {
			StringBuilder responseContent = new StringBuilder();
			responseContent.Append("##########" + protocolName + "##########\r\n");
			if(RESULT!=null){
				responseContent.Append(RESULT.ToString());
			}else{
				responseContent.Append("RESULT为null");
			}
			// Separates the summary from the first record, since the summary text does not end
			// with a line break.
			responseContent.Append("\r\n");
			if(RESULTLIST!=null){
				if(RESULTLIST.SaleTemporaryorRationReportReporQueryList!=null){
					// Writes each record on its own line; an empty list contributes no lines at
					// all.
					for(int n=0;n<RESULTLIST.SaleTemporaryorRationReportReporQueryList.Count;n++){
						responseContent.Append(RESULTLIST.SaleTemporaryorRationReportReporQueryList[n].ToString()+"\r\n");
					}
				}else{
					responseContent.Append("RESULTLIST.SaleTemporaryorRationReportQueryResultListVO为null");
				}
			}else{
				responseContent.Append("RESULTLIST为null");
			}
			return responseContent.ToString();
		}
	}
}
