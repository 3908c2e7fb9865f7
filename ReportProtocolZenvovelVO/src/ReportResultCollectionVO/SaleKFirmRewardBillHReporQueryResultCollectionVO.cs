/*
 * One record row of the report reply, held as raw strings that start empty. Text fields are
 * returned as stored, RQ and RT are parsed through ConvertType on each read, and ToString writes
 * the raw strings in declaration order.
 */
using System.Text;

using UtilCommon;

using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace ReportProtocol.Zenvovel.VO.ReportResultCollectionVO {
	public class SaleKFirmRewardBillHReporQueryResultCollectionVO {
		//DATE
		//<TD>20081010</TD>
		private string TD = string.Empty;

		//合约号
		//<COI>1</COI>
		private string COI = string.Empty;

		//合约
		//<CON>3W01</CON>
		private string CON = string.Empty;

		//配货量
		//<RQ>50.5</RQ>
		private string RQ = string.Empty;

		//配货状态
		//<RT>2</RT>
		private string RT = string.Empty;

		public string TradeDate {
			//DATE
			//<TD>20081010</TD>
			get { return TD; }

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

		/// <summary>
		/// Parsed as double, so text like 50.5 keeps its fraction; RationState below parses to int
		/// instead.
		/// </summary>
		public double RationNum {
			//配货量
			//<RQ>50.5</RQ>
			get { return ConvertType.StrToDouble(RQ); }
		}

		public int RationState {
			//配货状态
			//<RT>2</RT>
			get { return ConvertType.StrToInt(RT); }
		}

		public override string ToString() {
			StringBuilder resultContent = new StringBuilder();
			resultContent.Append("<TD>" + TD + "</TD>");
			resultContent.Append("<COI>" + COI + "</COI>");
			resultContent.Append("<CON>" + CON + "</CON>");
			resultContent.Append("<RQ>" + RQ + "</RQ>");
			resultContent.Append("<RT>" + RT + "</RT>");
			return resultContent.ToString();
		}
	}
}
