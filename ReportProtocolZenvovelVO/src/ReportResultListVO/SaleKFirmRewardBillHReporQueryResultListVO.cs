/*
 * Wraps one report's record list. The getter returns REC itself, not a copy, and yields null while
 * REC is unassigned.
 */
using System.Collections.Generic;

using UtilCommon;

using CommunicateInterface.Zenvovel.VO.XmlVO;
using ReportProtocol.Zenvovel.VO.ReportResultCollectionVO;

namespace ReportProtocol.Zenvovel.VO.ReportResultListVO {
	public class SaleKFirmRewardBillHReporQueryResultListVO {
	    private List<SaleKFirmRewardBillHReporQueryResultCollectionVO> REC;

		public List<SaleKFirmRewardBillHReporQueryResultCollectionVO> SaleKFirmRewardBillHReporQueryList {
			get {
				return REC;
			}

		}
	}
}
