/*
 * One record row of the report reply, held as raw strings that start empty. Only Q is parsed, to
 * long through ConvertType. Every other getter, including those for the fee and the money amount,
 * returns its text as stored. ToString writes all eleven tags from the raw fields, so it shows the
 * held text rather than any parsed number.
 */
using System.Text;

using UtilCommon;

using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace ReportProtocol.Zenvovel.VO.ReportResultCollectionVO {
	public class SaleRationReportQueryResultCollectionVO {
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

		//买单数量
		//<Q>10</Q>
		private string Q = string.Empty;

		//对手方
		//<RM>1002</RM>
		private string RM = string.Empty;

		//TIME
		//<CD>20081002</CD>
		private string CD = string.Empty;

		//配货手续费
		//<TDF>1.5</TDF>
		private string TDF = string.Empty;

		//已配货冻结保证金
		//<TDP>100</TDP>
		private string TDP = string.Empty;

		//配货时间
		//<TT>20081002</TT>
		private string TT = string.Empty;

		//状态
		//<TP>2</TP>
		private string TP = string.Empty;

		public string TradeDate {
			//交易日期
			//<TD>20081001</TD>
			get { return TD; }
		}

		public string CommodityID {
			//合约号
			//<COI>1</COI>
			get { return COI; }
		}

		public string Firmid {
			//会员号
			//<FI>1001</FI>
			get { return FI; }
		}

		public string CommodityName {
			//合约
			//<CON>3W01</CON>
			get { return CON; }
		}

		/// <summary>
		/// Parses Q on each read; &lt;Q&gt;10&lt;/Q&gt; gives 10 as a long.
		/// </summary>
		public long Quty {
			//买单数量
			//<Q>10</Q>
			get { return ConvertType.StrToLong(Q); }
		}

		public string OppFirmid {
			//对手方
			//<RM>1002</RM>
			get { return RM; }
		}

		public string CreateTime {
			//TIME
			//<CD>20081002</CD>
			get { return CD; }
		}

		/// <summary>
		/// Returned as text, so a caller doing arithmetic on a value like 1.5 must parse it; the
		/// same holds for RationMoney.
		/// </summary>
		public string RationFee {
			//配货手续费
			//<TDF>1.5</TDF>
			get { return TDF; }
		}

		public string RationMoney {
			//已配货冻结保证金
			//<TDP>100</TDP>
			get { return TDP; }
		}

		public string TradeTime {
			//配货时间
			//<TT>20081002</TT>
			get { return TT; }
		}

		/// <summary>
		/// Returned as raw text and not converted to a number the way Quty is.
		/// </summary>
		public string RtaionType {
			//状态
			//<TP>2</TP>
			get { return TP; }
		}

		/// <summary>
		/// Writes the fields in declaration order, and empty fields print as empty pairs such as
		/// &lt;RM&gt;&lt;/RM&gt;.
		/// </summary>
		public override string ToString() {
			StringBuilder resultContent = new StringBuilder();
			resultContent.Append("<TD>" + TD + "</TD>");
			resultContent.Append("<FI>" + FI + "</FI>");
			resultContent.Append("<COI>" + COI + "</COI>");
			resultContent.Append("<CON>" + CON + "</CON>");
			resultContent.Append("<Q>" + Q + "</Q>");
			resultContent.Append("<RM>" + RM + "</RM>");
			resultContent.Append("<CD>" + CD + "</CD>");
			resultContent.Append("<TDF>" + TDF + "</TDF>");
			resultContent.Append("<TDP>" + TDP + "</TDP>");
			resultContent.Append("<TT>" + TT + "</TT>");
			resultContent.Append("<TP>" + TP + "</TP>");
			return resultContent.ToString();
		}
	}
}
