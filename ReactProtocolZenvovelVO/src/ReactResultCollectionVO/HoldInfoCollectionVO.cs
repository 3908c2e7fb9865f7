/*
 * Describes one held position of a user in one commodity, storing each figure as a string and
 * converting it on access. Margin, fee and the two average prices become Double, the direction
 * becomes short, and the held and frozen quantities become Int64. ToString lists the raw fields as
 * tagged text for logging.
 */
using System;
using System.Text;

using ReactProtocol.Zenvovel.VO;
using UtilCommon;

namespace ReactProtocol.Zenvovel.VO.ReactResultCollectionVO
{
    public class HoldInfoCollectionVO
    {
        /// <summary>
		/// 用户ID
		/// </summary>
		private string U;
		/// <summary>
		/// 商品代码
		/// </summary>
		private string COI;
		/// <summary>
		/// 保证金
		/// </summary>
		private string MAR;
		/// <summary>
		/// 交易手续费
		/// </summary>
		private string COMM;
		/// <summary>
		/// 买卖方向, 0: 买入持有
		/// 				1: 卖出持有
		/// </summary>
		private string BS;
		/// <summary>
		/// 持有合约数量
		/// </summary>
		private string HQ;
		/// <summary>
		/// 建仓平均价
		/// </summary>
		private string OA;
		/// <summary>
		/// 持有平均价
		/// </summary>
		private string AH;
		/// <summary>
		/// 冻结持有合约数量
		/// </summary>
		private string FQ;
		
		public override string ToString()
		{
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append("<U>" + this.U + "</U>");
			stringBuilder.Append("<COI>" + this.COI + "</COI>");
			// The output puts BS and HQ ahead of MAR and COMM, so it does not follow the
			// declaration order of the fields.
			stringBuilder.Append("<BS>" + this.BS + "</BS>");
			stringBuilder.Append("<HQ>" + this.HQ + "</HQ>");
			stringBuilder.Append("<MAR>" + this.MAR + "</MAR>");
			stringBuilder.Append("<COMM>" + this.COMM + "</COMM>");
			stringBuilder.Append("<OA>" + this.OA + "</OA>");
			stringBuilder.Append("<AH>" + this.AH + "</AH>");
			stringBuilder.Append("<FQ>" + this.FQ + "</FQ>");
			return stringBuilder.ToString();
		}
		
		public string UserID
		{
			get { return U; }
		}
		
		public string CommodityID
		{
			get { return COI; }
		} 
		
		public Double Margin
		{
			get { return ConvertType.StrToDouble(MAR); }
		}
		
		public Double TradeFee
		{
			get { return ConvertType.StrToDouble(COMM); }
		}
		
		public short BuySell
		{
			get { return ConvertType.StrToShort(BS); }
		}
		
		public Int64 Quantity
		{
			get { return ConvertType.StrToLong(HQ); }
		}
		
		public Double OpenAveragePrice
		{
			get { return ConvertType.StrToDouble(OA); }
		}
		
		public Double HoldAveragePrice
		{
			get { return ConvertType.StrToDouble(AH); }
		}
		
		/// <summary>
		/// FreezeQty is a separate field from Quantity, and the class does not subtract one from
		/// the other.
		/// </summary>
		public Int64 FreezeQty
		{
			get { return ConvertType.StrToLong(FQ); }
		}
    }
}
