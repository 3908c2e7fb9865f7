/*
 * Holds one report's record list. The getter hands out the REC reference directly, so callers
 * share it, and returns null if REC is unset.
 */
using System.Collections.Generic;

using UtilCommon;

using CommunicateInterface.Zenvovel.VO.XmlVO;
using ReportProtocol.Zenvovel.VO.ReportResultCollectionVO;

namespace ReportProtocol.Zenvovel.VO.ReportResultListVO {
	public class SaleRationReportQueryResultListVO {
	    private List<SaleRationReportQueryResultCollectionVO> REC;

		public List<SaleRationReportQueryResultCollectionVO> SaleRationReportQueryQueryList {
			get {
				return REC;
			}

		}
	}
}
