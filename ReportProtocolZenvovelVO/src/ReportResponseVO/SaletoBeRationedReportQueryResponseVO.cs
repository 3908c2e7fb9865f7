/*
 * Represents the reply to the paired report query as a RESULT summary and a RESULTLIST of records,
 * both read-only here. ToString writes the header taken from protocolName, then the summary, then
 * each record on its own line. A null section or a null inner list is replaced by a marker text.
 */
using System.Text;

using UtilCommon;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using ReportProtocol.Zenvovel.VO.ReportResultVO;
using ReportProtocol.Zenvovel.VO.ReportResultListVO;

namespace ReportProtocol.Zenvovel.VO.ReportResponseVO {
	public class SaletoBeRationedReportQueryResponseVO: ResponseVO {
		//主体段
		//<RESULT>...</RESULT>
		private SaletoBeRationedReportQueryResultVO RESULT;

		//列表
		//<RESULTLIST>...</RESULTLIST>
		private SaletoBeRationedReportQueryResultListVO RESULTLIST;

		public SaletoBeRationedReportQueryResultVO Result {
			//主体段
			//<RESULT>...</RESULT>
			get { return RESULT; }
		}

		public SaletoBeRationedReportQueryResultListVO ResultList {
			//列表
			//<RESULTLIST>...</RESULTLIST>
			get { return RESULTLIST; }
		}

        protected override void SetProtocolName()
        {
			// Uses toberationed_report_query, as the request does, so the headers line up.
			protocolName = EProtocolName.toberationed_report_query.ToString();
		}

		public override string ToString() {
			StringBuilder responseContent = new StringBuilder();
			responseContent.Append("##########" + protocolName + "##########\r\n");
			if(RESULT!=null){
				responseContent.Append(RESULT.ToString());
			}else{
				responseContent.Append("RESULT为null");
			}
			// Puts the records after the summary on a new line, since the summary text lacks a
			// trailing break.
			responseContent.Append("\r\n");
			if(RESULTLIST!=null){
				if(RESULTLIST.SaletoBeRationedReportQueryList!=null){
					// Each record becomes one line ending in \r\n; a list with no entries writes
					// nothing here.
					for(int n=0;n<RESULTLIST.SaletoBeRationedReportQueryList.Count;n++){
						responseContent.Append(RESULTLIST.SaletoBeRationedReportQueryList[n].ToString()+"\r\n");
					}
				}else{
					responseContent.Append("RESULTLIST.SaletoBeRationedReportQueryList为null");
				}
			}else{
				responseContent.Append("RESULTLIST为null");
			}
			return responseContent.ToString();
		}
	}
}
