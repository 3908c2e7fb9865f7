using UtilCommon;

namespace ReportProtocol.Zenvovel.VO.ReportResultCollectionVO {
	/// <summary>
	/// One row of the spec-assign record and trade reports (发售定向配售记录、成交). Fields start
	/// empty, so an absent tag reads as "".
	/// </summary>
	public class SpecReportQueryResultCollectionVO {
		//交易日期
		//<TD>20081001</TD>
		private string TD = string.Empty;

		//会员号
		//<FI>1001</FI>
		private string FI = string.Empty;

		//合约号
		//<COI>1</COI>
		private string COI = string.Empty;

		//合约
		//<CON>3W01</CON>
		private string CON = string.Empty;

		//数量
		//<Q>10</Q>
		private string Q = string.Empty;

		public string TradeDate {
			//交易日期
			//<TD>20081001</TD>
			get { return TD; }
		}

		public string Firmid {
			//会员号
			//<FI>1001</FI>
			get { return FI; }
		}

		public string CommodityID {
			//合约号
			//<COI>1</COI>
			get { return COI; }
		}

		public string CommodityName {
			//合约
			//<CON>3W01</CON>
			get { return CON; }
		}

		public long Quty {
			//数量
			//<Q>10</Q>
			get { return ConvertType.StrToLong(Q); }
		}
	}
}
