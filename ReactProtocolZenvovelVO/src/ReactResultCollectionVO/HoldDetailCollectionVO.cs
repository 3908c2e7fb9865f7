using System;
using System.Text;
using UtilCommon;

namespace ReactProtocol.Zenvovel.VO.ReactResultCollectionVO
{
	/// <summary>
	/// <功能>客户持仓集合</功能>
	/// <日期>2009.8.24</日期>
	/// </summary>
	public class HoldDetailCollectionVO
	{
		#region 字段

		/// <功能> 持仓号 </功能>
		private String HN;
		/// <功能> 成交号 </功能>
		private String TN;
		/// <功能> 品种代码 </功能>
		private String COI;
		/// <功能> 买卖方向 1：买；2：卖 </功能>
		private String BS;
		/// <功能> 开仓量 </功能>
		private String OQ;
		/// <功能> 当前持仓量 </功能>
		private String HQ;	
		/// <功能> 开仓价 </功能>
		private String OP;
		/// <功能> 持仓价 </功能>
		private String HP;
		/// <功能> 开仓时间 </功能>
		private String OT;
		/// <功能> 浮动盈亏 </功能>
		private String FLP;
		/// <功能> 保证金 </功能>
		private String MAR;
		/// <功能> 止损价 </功能>
		private String SL;
		/// <功能> 止盈价 </功能>
        private String SP;
        
		///<功能> 交易商交易标识 </功能>
		private String OI;
		#endregion
        
        #region 内部字段管理
        
        /// <summary>
        /// Every field is dumped as raw text in declaration order. Numeric getters parse their text
        /// on demand and are not cached.
        /// </summary>
        public override String ToString()
		{
			StringBuilder sbTmp = new StringBuilder();
			sbTmp.Append("<HN>" + this.HN + "</HN>");
			sbTmp.Append("<TN>" + this.TN + "</TN>");
			sbTmp.Append("<COI>" + this.COI + "</COI>");
			sbTmp.Append("<BS>" + this.BS + "</BS>");
			sbTmp.Append("<OQ>" + this.OQ + "</OQ>");
			sbTmp.Append("<HQ>" + this.HQ + "</HQ>");
			sbTmp.Append("<OP>" + this.OP + "</OP>");
			sbTmp.Append("<HP>" + this.HP + "</HP>");
			sbTmp.Append("<OT>" + this.OT + "</OT>");
			sbTmp.Append("<FLP>" + this.FLP + "</FLP>");
			sbTmp.Append("<MAR>" + this.MAR + "</MAR>");
			sbTmp.Append("<SL>" + this.SL + "</SL>");
			sbTmp.Append("<SP>" + this.SP + "</SP>");
			sbTmp.Append("<OI>" + this.OI + "</OI>");
			return sbTmp.ToString();
		}
		
		/// <功能> 持仓号 </功能>
        public Int64 HoldNO
        {
            get { return ConvertType.StrToLong(HN); }
        }
		
		/// <功能> 成交号 </功能>
        public Int64 TradeNO
        {
            get { return ConvertType.StrToLong(TN); }
        }
		
		/// <功能> 品种代码 </功能>
        public String CommodityID
        {
            get { return COI; }
        }
		
		/// <功能> 买卖方向 1：买；2：卖 </功能>
        public Int16 BuySell
        {
            get { return ConvertType.StrToShort(BS); }
        }
		
		/// <功能> 开仓量 </功能>
        public Int64 OpenQuantity
        {
            get { return ConvertType.StrToLong(OQ); }
        }
		
		/// <功能> 当前持仓量 </功能>
        public Int64 CurHoldQuantity
        {
            get { return ConvertType.StrToLong(HQ); }
        }
		
		/// <功能> 开仓价 </功能>
        public Double OpenPrice
        {
            get { return ConvertType.StrToDouble(OP); }
        }
		
		/// <功能> 持仓价 </功能>
        public Double HoldPrice
        {
            get { return ConvertType.StrToDouble(HP); }
        }
		
		/// <功能> 开仓时间 </功能>
        public String OpenTime
        {
            get { return OT; } 
        }
		
		/// <功能> 浮动盈亏 </功能>
        public Double FloatingPL
        {
            get { return ConvertType.StrToDouble(FLP); }
        }
		
		/// <功能> 保证金 </功能>
        public Double Margin
        {
            get { return ConvertType.StrToDouble(MAR); }
        }
		
		/// <功能> 止损价 </功能>
        public Double StopLossPrice
        {
            get { return ConvertType.StrToDouble(SL); }
        }
		
		/// <功能> 止盈价 </功能>
        public Double StopProfitPrice
        {
            get { return ConvertType.StrToDouble(SP); }
        }
        
        ///<功能> 交易商交易标识 </功能>
        public String TradeTargetID
        {
            get { return OI; } 
        }
        #endregion
	}
}
