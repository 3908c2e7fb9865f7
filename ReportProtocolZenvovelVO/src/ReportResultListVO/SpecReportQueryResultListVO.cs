using System.Collections.Generic;

using ReportProtocol.Zenvovel.VO.ReportResultCollectionVO;

namespace ReportProtocol.Zenvovel.VO.ReportResultListVO {
	/// <summary>
	/// Wrapper around the rows of the spec-assign record and trade reports, read from RESULTLIST.
	/// </summary>
	public class SpecReportQueryResultListVO {
	    private List<SpecReportQueryResultCollectionVO> REC;

		public List<SpecReportQueryResultCollectionVO> SpecReportQueryList {
			get {
				return REC;
			}
		}
	}
}
