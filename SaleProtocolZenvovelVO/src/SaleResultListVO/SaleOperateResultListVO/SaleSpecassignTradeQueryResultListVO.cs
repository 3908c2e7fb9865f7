/*
 * Wraps a list of SaleSpecassignTradeQueryResultCollectionVO rows; the property has no setter, and
 * REC stays null until assigned.
 */
using System.Collections.Generic;
using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleOperateResultCollectionVO;


namespace SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleOperateResultListVO
{
	public class SaleSpecassignTradeQueryResultListVO
	{
		private List<SaleSpecassignTradeQueryResultCollectionVO> REC;
		public List<SaleSpecassignTradeQueryResultCollectionVO> ResultCollection
		{
			get { return REC; }
		}
	}
}
