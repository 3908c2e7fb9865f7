using System.Text;

using UtilCommon;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using ReportProtocol.Zenvovel.VO.ReportResponseVO;

namespace ReportProtocol.Zenvovel.VO.ReportRequestVO {
	/// <summary>
	/// Request for the spec-assign record report (发售定向配售记录), with the same fields and tag layout as the
	/// other report queries. Only the protocol name and the response type differ.
	/// </summary>
	public class SpecassignReportQueryRequestVO: RequestVO {
		//用户标识
		//<U>001001</U>
		private string U;
		
		//查询开始日期
		//<ST>20081010</ST>
		private string ST;

		//查询结束日期
		//<ET>20081010</ET>
		private string ET;		

		//当前页码
		//<PN>1</PN>
		private string PN;

		//每页显示记录数
		//<PS>20</PS>
		private string PS;

		//查询排序域
		//<SF>FIRMID</SF>
		private string SF;

		//排序方向(1 为正序、-1 为逆序)
		//<ISD>-1</ISD>  	
		private string ISD;

		//会话编号
		//<SI>XXXXXXXXXXXXX</SI>
		private string SI;

		public string UserID {
			//用户标识
			//<U>001001</U>
			get { return U; }
			set { U = value; }
		}

		public string StartDate {
			//查询开始日期
			//<ST>20081010</ST>
			get { return ST; }
			set { ST = value; }
		}

		public string EndDate {
			//查询结束日期
			//<ET>20081010</ET>
			get { return ET; }
			set { ET = value; }
		}

		/// <summary>
		/// Stored as text, so each read reparses PN; what a blank or non-numeric PN gives depends
		/// on ConvertType.
		/// </summary>
		public int Curpage {
			//当前页码
			//<PN>1</PN>
			get { return ConvertType.StrToInt(PN); }
			set { PN = value.ToString(); }
		}

		/// <summary>
		/// This is the number of rows per page sent as PS, for example 20, not the number of pages.
		/// </summary>
		public long PageNum {
			//每页显示记录数
			//<PS>20</PS>
			get { return ConvertType.StrToLong(PS); }
			set { PS = value.ToString(); }
		}

		public string SortField {
			//查询排序域
			//<SF>FIRMID</SF>
			get { return SF; }
			set { SF = value; }
		}

		/// <summary>
		/// 1 sorts ascending and -1 descending; the short is written as its decimal text into ISD.
		/// </summary>
		public short SortDirect {
			//排序方向(1 为正序、-1 为逆序)
			//<ISD>-1</ISD>  	
			get { return ConvertType.StrToShort(ISD); }
			set { ISD = value.ToString(); }
		}

		public long SessionID {
			//会话编号
			//<SI>XXXXXXXXXXXXX</SI>
			get { return ConvertType.StrToLong(SI); }
			set { SI = value.ToString(); }
		}

		/// <summary>
		/// The reply to this request is read into this type, so it must stay paired with the
		/// specassign protocol name.
		/// </summary>
		public override ResponseVO GetResponseVO() {
			return new SpecassignReportQueryResponseVO();
		}

		/// <summary>
		/// This request always answers true here.
		/// </summary>
		public override bool IsSafeCommunicateUrl() {
			return true;
		}

        /// <summary>
        /// Must match the name set in SpecassignReportQueryResponseVO so that both banner lines
        /// agree.
        /// </summary>
        protected override void SetProtocolName()
        {
			protocolName = EProtocolName.specassign_report_query.ToString();
		}

		/// <summary>
		/// Banner line, then U, SI, PN, PS, SF, ISD, ET, ST with no separators. A null field leaves
		/// an empty tag pair, because concatenating null adds nothing.
		/// </summary>
		public override string ToString() {
			StringBuilder requestContent = new StringBuilder();
			requestContent.Append("##########" + protocolName + "##########\r\n");
			requestContent.Append("<U>" + U + "</U>");
			requestContent.Append("<SI>" + SI + "</SI>");
			requestContent.Append("<PN>" + PN + "</PN>");
			requestContent.Append("<PS>" + PS + "</PS>");
			requestContent.Append("<SF>" + SF + "</SF>");
			requestContent.Append("<ISD>" + ISD + "</ISD>");
			requestContent.Append("<ET>" + ET + "</ET>");
			requestContent.Append("<ST>" + ST + "</ST>");
			return requestContent.ToString();
		}
	}
}
