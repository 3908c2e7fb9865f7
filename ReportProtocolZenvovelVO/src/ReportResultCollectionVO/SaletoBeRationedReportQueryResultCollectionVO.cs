/*
 * One record row of the report reply, held as raw strings that start empty. The five quantity and
 * amount getters parse to double through ConvertType.StrToDouble, passing 0.0 as a second
 * argument. The date, identifier, name and time are returned as stored. ToString writes all nine
 * raw fields in declaration order.
 */
using System.Text;

using UtilCommon;

using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace ReportProtocol.Zenvovel.VO.ReportResultCollectionVO {
	public class SaletoBeRationedReportQueryResultCollectionVO {
		//日期
		//<TD>20081010</TD>
		private string TD = string.Empty;

		//合约号
		//<COI>1</	COI>
		private string COI = string.Empty;

		//合约
		//<CON>3W01</CON>
		private string CON = string.Empty;

		//待配量
		//<WR>50.5</WR>
		private string WR = string.Empty;

		//已配量
		//<AR>30.5</AR>
		private string AR = string.Empty;

		//已交货量
		//<AD>50.5</AD>
		private string AD = string.Empty;

		//保管费补贴总额
		//<SW>100.5</SW>
		private string SW = string.Empty;

		//保管费调差费总额
		//<DA>100.5</DA>
		private string DA = string.Empty;

		//修改时间
		//<MT>090000</MT>
		private string MT = string.Empty;

		public string TradeDate {
			//日期
			//<TD>20081010</TD>
			get { return TD; }
		}

		public string CommodityID {
			//合约号
			//<COI>1</	COI>
			get { return COI; }
		}

		public string CommodityName {
			//合约
			//<CON>3W01</CON>
			get { return CON; }
		}

		/// <summary>
		/// Parses WR on each read, so &lt;WR&gt;50.5&lt;/WR&gt; gives 50.5.
		/// </summary>
		public double WatieRationNum {
			//待配量
			//<WR>50.5</WR>
			get { return ConvertType.StrToDouble(WR,0.0); }
		}

		public double AleardyRation {
			//已配量
			//<AR>30.5</AR>
			get { return ConvertType.StrToDouble(AR,0.0); }
		}

		public double AlreadDlivery {
			//已交货量
			//<AD>50.5</AD>
			get { return ConvertType.StrToDouble(AD,0.0); }
		}

		public double StaticAward {
			//保管费补贴总额
			//<SW>100.5</SW>
			get { return ConvertType.StrToDouble(SW,0.0); }
		}

		public double DynamicAward {
			//保管费调差费总额
			//<DA>100.5</DA>
			get { return ConvertType.StrToDouble(DA,0.0); }
		}

		/// <summary>
		/// Returned as stored text, such as 090000, without parsing.
		/// </summary>
		public string modifyTime {
			//修改时间
			//<MT>090000</MT>
			get { return MT; }
		}
		/// <summary>
		/// Writes the raw strings, not the parsed doubles, so the output shows the text exactly as
		/// held. An empty field prints as an empty pair like &lt;WR&gt;&lt;/WR&gt;.
		/// </summary>
		public override string ToString() {
			StringBuilder resultContent = new StringBuilder();
			resultContent.Append("<TD>" + TD + "</TD>");
			resultContent.Append("<COI>" + COI + "</COI>");
			resultContent.Append("<CON>" + CON + "</CON>");
			resultContent.Append("<WR>" + WR + "</WR>");
			resultContent.Append("<AR>" + AR + "</AR>");
			resultContent.Append("<AD>" + AD + "</AD>");
			resultContent.Append("<SW>" + SW + "</SW>");
			resultContent.Append("<DA>" + DA + "</DA>");
			resultContent.Append("<MT>" + MT + "</MT>");
			return resultContent.ToString();
		}
	}
}
