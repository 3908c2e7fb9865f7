/*
 * Carries the reply to the paired report query: a RESULT summary and a RESULTLIST of records, both
 * exposed read-only. ToString writes the protocol name header, then the summary, then one line per
 * record. Wherever a section or the inner list is null, it writes a marker text in its place.
 */
using System.Text;

using UtilCommon;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using ReportProtocol.Zenvovel.VO.ReportResultVO;
using ReportProtocol.Zenvovel.VO.ReportResultListVO;

namespace ReportProtocol.Zenvovel.VO.ReportResponseVO {
	public class SaleKFirmRewardBillHReporQueryResponseVO: ResponseVO {
		//主体段
		//<RESULT>...</RESULT>
		private SaleKFirmRewardBillHReporQueryResultVO RESULT;

		//列表
		//<RESULTLIST>...</RESULTLIST>
		private SaleKFirmRewardBillHReporQueryResultListVO RESULTLIST;

		public SaleKFirmRewardBillHReporQueryResultVO Result {
			//主体段
			//<RESULT>...</RESULT>
			get { return RESULT; }
		}

		public SaleKFirmRewardBillHReporQueryResultListVO ResultList {
			//列表
			//<RESULTLIST>...</RESULTLIST>
			get { return RESULTLIST; }
		}

        protected override void SetProtocolName()
        {
			// Same enum member as the request, so request and response print the same header.
			protocolName = EProtocolName.sale_kfirmrewardbill_report_query.ToString();
		}

		public override string ToString() {
			StringBuilder responseContent = new StringBuilder();
			responseContent.Append("##########" + protocolName + "##########\r\n");
			if(RESULT!=null){
				responseContent.Append(RESULT.ToString());
			}else{
				responseContent.Append("RESULT为null");
			}
			// The summary text ends without a line break; this one starts the records on a new
			// line.
			responseContent.Append("\r\n");
			if(RESULTLIST!=null){
				if(RESULTLIST.SaleKFirmRewardBillHReporQueryList!=null){
					// Each record gets its own line. An empty list, with Count 0, adds nothing
					// after the summary line.
					for(int n=0;n<RESULTLIST.SaleKFirmRewardBillHReporQueryList.Count;n++){
						responseContent.Append(RESULTLIST.SaleKFirmRewardBillHReporQueryList[n].ToString()+"\r\n");
					}
				}else{
					responseContent.Append("RESULTLIST.SaleKFirmRewardBillHReporQueryList为null");
				}
			}else{
				responseContent.Append("RESULTLIST为null");
			}
			return responseContent.ToString();
		}
	}
}
