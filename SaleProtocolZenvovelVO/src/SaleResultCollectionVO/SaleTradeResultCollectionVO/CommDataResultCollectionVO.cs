/*
 * Holds one commodity quote row as raw strings and exposes read-only properties, parsing the four
 * price fields to double through ConvertType on every read. ToString writes the row as tagged
 * text, then appends each buy/sell price-quantity entry.
 */
using System.Text;
using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO;
using UtilCommon;

namespace SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleTradeResultCollectionVO
{
	public class CommDataResultCollectionVO
	{
		#region commResuslt
		private string COI = string.Empty;
		private string CON = string.Empty;
		/// <summary>
		/// The price fields start as "0" rather than empty, unlike the ID and name.
		/// </summary>
		private string HIGH = "0";
		private string LOW = "0";
		private string LAST = "0";
		private string CHA = "0";
		private BuySellPriceQtyListVO BSL = null;
		#endregion commResult

		#region
		public string CommodityID
		{
			get{
				return COI;}
		}

		public string CommodityName
		{
			get{
				return CON;}
		}

		public double HighPrice
		{
			get{
				return ConvertType.StrToDouble(HIGH);}
		}

		public double LowPrice
		{
			get{
				return ConvertType.StrToDouble(LOW);}
		}

		public double LastPrice
		{
			get{
				return ConvertType.StrToDouble(LAST);}
		}

		public double Change
		{
			get {
				return ConvertType.StrToDouble(CHA);}
		}

		public BuySellPriceQtyListVO BSPQ
		{
			get{
				return BSL;}
		}

		#endregion commResult


		public override string ToString()
		{
			StringBuilder result = new StringBuilder();
			// Tags differ from field names: COI is written as I, CON as SYI, HIGH as LT, LOW as
			// LI, LAST as CP and CHA as N.
			result.Append("<I>" + COI + "</I>");
			result.Append("<SYI>" + CON + "</SYI>");
			result.Append("<LT>" + HIGH + "</LT>");
			result.Append("<LI>" + LOW + "</LI>");
			result.Append("<CP>" + LAST + "</CP>");
			result.Append("<N>" + CHA + "</N>");
			// Both checks are needed because BSL starts null and its inner list may also be null;
			// entries are then appended in list order.
			if(BSPQ != null && BSPQ.BuySellPriceQtyVOList != null)
			{
				for(int i=0;i<BSPQ.BuySellPriceQtyVOList.Count;i++)
				{
					result.Append(BSPQ.BuySellPriceQtyVOList[i].ToString());
				}
			}
			return result.ToString();
		}
	}
}
