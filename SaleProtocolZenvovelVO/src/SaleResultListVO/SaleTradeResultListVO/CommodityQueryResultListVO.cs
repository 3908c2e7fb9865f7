/*
 * Wraps a list of CommodityResultCollectionVO rows; the getter returns REC itself, which starts
 * null.
 */
using System.Collections.Generic;
using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleTradeResultCollectionVO;


namespace SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleTradeResultListVO
{
	public class CommodityQueryResultListVO
	{
		private List<CommodityResultCollectionVO> REC;
		public List<CommodityResultCollectionVO> ResultCollection
		{
			get { return REC; }
		}
	}
}
