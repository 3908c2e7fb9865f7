/*
 * One record row of the report reply, held as raw strings that start empty. On each read P is
 * parsed to double and RN and AR to long. The fee, the times, the type and the names come back as
 * stored text. ToString emits the raw fields in an order of its own that differs from the
 * declarations.
 */
using System.Text;

using UtilCommon;

using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace ReportProtocol.Zenvovel.VO.ReportResultCollectionVO {
	public class SaleTemporaryorRationReportQueryResultCollectionVO {
		//交易日期
		//<TD>20081001</TD>
		private string TD = string.Empty;

		//合约号 
		//<COI>1</COI
		private string COI = string.Empty;

		//会员号
		//<FI>1111</FI>
		private string FI = string.Empty;

		//合约名称
		//<CON>3W01</CON>
		private string CON = string.Empty;

		//价格
		//<P>10.5</P>
		private string P = string.Empty;

		//配货数量
		//<RN>50</RN>
		private string RN = string.Empty;

		//配货成功数量
		//<AR>30</AR>
		private string AR = string.Empty;

		//手续费
		//<RF>10</RF>
		private string RF = string.Empty;

		//配货时间
		//<MT>090500</MT>	
		private string MT = string.Empty;

		//交易时间
		//<TT>090500</TT>
		private string TT = string.Empty;

		//短配类型
		//<TP>1</TP>
		private string TP = string.Empty;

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
			//<COI>1</COI
			get { return COI; }
		}

		/// <summary>
		/// &lt;P&gt;10.5&lt;/P&gt; yields 10.5 as a double, parsed again on every access.
		/// </summary>
		public double Price {
			//价格
			//<P>10.5</P>
			get { return ConvertType.StrToDouble(P); }
		}

		/// <summary>
		/// Parsed to long, as is RationSuccessNum, whereas RationFee below stays text.
		/// </summary>
		public long RationNum {
			//配货数量
			//<RN>50</RN>
			get { return ConvertType.StrToLong(RN); }
		}

		public long RationSuccessNum {
			//配货成功数量
			//<AR>30</AR>
			get { return ConvertType.StrToLong(AR); }
		}

		/// <summary>
		/// Kept as text, so a caller that needs an amount such as 10 as a number must parse it
		/// itself.
		/// </summary>
		public string RationFee {
			//手续费
			//<RF>10</RF>
			get { return RF; }
		}

		public string ModifyTime {
			//配货时间
			//<MT>090500</MT>	
			get { return MT; }
		}

		public string TradetIime {
			//交易时间
			//<TT>090500</TT>
			get { return TT; }
		}

		public string RtaionType {
			//短配类型
			//<TP>1</TP>
			get { return TP; }
		}

		public string CommodityName {
			//合约名称
			//<CON>3W01</CON>
			get { return CON; }
		}

		/// <summary>
		/// The written order is TD, COI, FI, P, RN, AR, RF, MT, TT, TP, CON, which puts COI before
		/// FI and CON last, unlike the declarations.
		/// </summary>
		public override string ToString() {
			StringBuilder resultContent = new StringBuilder();
			resultContent.Append("<TD>" + TD + "</TD>");
			resultContent.Append("<COI>" + COI + "</COI>");
			resultContent.Append("<FI>" + FI + "</FI>");
			resultContent.Append("<P>" + P + "</P>");
			resultContent.Append("<RN>" + RN + "</RN>");
			resultContent.Append("<AR>" + AR + "</AR>");
			resultContent.Append("<RF>" + RF + "</RF>");
			resultContent.Append("<MT>" + MT + "</MT>");
			resultContent.Append("<TT>" + TT + "</TT>");
			resultContent.Append("<TP>" + TP + "</TP>");
			resultContent.Append("<CON>" + CON + "</CON>");
			return resultContent.ToString();
		}
	}
}
