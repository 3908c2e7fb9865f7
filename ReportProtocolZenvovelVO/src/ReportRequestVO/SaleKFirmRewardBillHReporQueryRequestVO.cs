/*
 * Holds one paged, sorted report query as raw strings and turns it into text. Typed properties
 * format values into the string fields on set and parse them back through ConvertType on get.
 * SetProtocolName stores the enum member name that ToString writes as a header, and GetResponseVO
 * supplies the response object paired with this query.
 */
using System.Text;

using UtilCommon;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using ReportProtocol.Zenvovel.VO.ReportResponseVO;

namespace ReportProtocol.Zenvovel.VO.ReportRequestVO {
	public class SaleKFirmRewardBillHReporQueryRequestVO: RequestVO {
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
		/// Curpage = 1 stores "1" in PN, which ToString emits unchanged as &lt;PN&gt;1&lt;/PN&gt;;
		/// each read parses PN again.
		/// </summary>
		public int Curpage {
			//当前页码
			//<PN>1</PN>
			get { return ConvertType.StrToInt(PN); }
			set { PN = value.ToString(); }
		}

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
		/// SortDirect = -1 stores "-1" in ISD, and the getter narrows the parse to short.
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
		/// Each call builds a new, empty response of the type paired with this query.
		/// </summary>
		public override ResponseVO GetResponseVO() {
			return new SaleKFirmRewardBillHReporQueryResponseVO();
		}

		public override bool IsSafeCommunicateUrl() {
			return true;
		}

        protected override void SetProtocolName()
        {
			// Enum ToString gives the member name, sale_kfirmrewardbill_report_query, which
			// becomes the header line in ToString.
			protocolName = EProtocolName.sale_kfirmrewardbill_report_query.ToString();
		}

		public override string ToString() {
			StringBuilder requestContent = new StringBuilder();
			// Tags follow a fixed order that differs from the declarations (U, SI, PN, PS, SF,
			// ISD, ET, ST). A field never set is null and concatenates as empty text, so it prints
			// as an empty pair such as <U></U>.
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
