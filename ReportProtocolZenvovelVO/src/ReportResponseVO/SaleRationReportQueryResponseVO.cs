/*
 * Holds the reply to the paired report query, made of a RESULT summary and a RESULTLIST of
 * records, each with a getter only. ToString emits a header from protocolName, then the summary
 * text, then one line per record. A marker text stands in for any null section or null inner list.
 */
using System.Text;

using UtilCommon;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using ReportProtocol.Zenvovel.VO.ReportResultVO;
using ReportProtocol.Zenvovel.VO.ReportResultListVO;

namespace ReportProtocol.Zenvovel.VO.ReportResponseVO {
	public class SaleRationReportQueryResponseVO: ResponseVO {
		//主体段
		//<RESULT>...</RESULT>
		private SaleRationReportQueryResultVO RESULT;

		//列表
		//<RESULTLIST>...</RESULTLIST>
		private SaleRationReportQueryResultListVO RESULTLIST;

		public SaleRationReportQueryResultVO Result {
			//主体段
			//<RESULT>...</RESULT>
			get { return RESULT; }
		}

		public SaleRationReportQueryResultListVO ResultList {
			//列表
			//<RESULTLIST>...</RESULTLIST>
			get { return RESULTLIST; }
		}

        protected override void SetProtocolName()
        {
			// Shares the request's enum member, so both headers match.
			protocolName = EProtocolName.sale_ration_report_query.ToString();
		}

		public override string ToString() {
			StringBuilder responseContent = new StringBuilder();
			responseContent.Append("##########" + protocolName + "##########\r\n");
			if(RESULT!=null){
				responseContent.Append(RESULT.ToString());
			}else{
				responseContent.Append("RESULT为null");
			}
			// Needed because the summary's own text carries no trailing line break before the
			// records.
			responseContent.Append("\r\n");
			if(RESULTLIST!=null){
				if(RESULTLIST.SaleRationReportQueryQueryList!=null){
					// One record per line, each closed by \r\n; with zero records only the header
					// and summary remain.
					for(int n=0;n<RESULTLIST.SaleRationReportQueryQueryList.Count;n++){
						responseContent.Append(RESULTLIST.SaleRationReportQueryQueryList[n].ToString()+"\r\n");
					}
				}else{
					responseContent.Append("RESULTLIST.SaleRationReportQueryQueryList为null");
				}
			}else{
				responseContent.Append("RESULTLIST为null");
			}
			return responseContent.ToString();
		}
	}
}
