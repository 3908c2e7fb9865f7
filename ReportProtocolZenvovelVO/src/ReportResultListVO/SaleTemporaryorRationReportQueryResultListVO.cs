/*
 * Container for one report's records. The getter exposes REC itself, so changes through it affect
 * this object, and it returns null while REC is unassigned.
 */
using System.Collections.Generic;

using UtilCommon;

using CommunicateInterface.Zenvovel.VO.XmlVO;
using ReportProtocol.Zenvovel.VO.ReportResultCollectionVO;

namespace ReportProtocol.Zenvovel.VO.ReportResultListVO {
	public class SaleTemporaryorRationReportQueryResultListVO {
	    private List<SaleTemporaryorRationReportQueryResultCollectionVO> REC;

		public List<SaleTemporaryorRationReportQueryResultCollectionVO> SaleTemporaryorRationReportReporQueryList {
			get {
				return REC;
			}

		}
	}
}
