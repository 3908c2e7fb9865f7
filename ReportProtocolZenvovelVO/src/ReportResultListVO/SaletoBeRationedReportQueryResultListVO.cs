/*
 * Wraps one report's record list. The getter returns the REC reference rather than a copy, and
 * returns null when REC has no value.
 */
using System.Collections.Generic;

using UtilCommon;

using CommunicateInterface.Zenvovel.VO.XmlVO;
using ReportProtocol.Zenvovel.VO.ReportResultCollectionVO;

namespace ReportProtocol.Zenvovel.VO.ReportResultListVO {
	public class SaletoBeRationedReportQueryResultListVO {
	    private List<SaletoBeRationedReportQueryResultCollectionVO> REC;

		public List<SaletoBeRationedReportQueryResultCollectionVO> SaletoBeRationedReportQueryList {
			get {
				return REC;
			}

		}
	}
}
