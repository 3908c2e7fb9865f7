/*
 * Wraps a list of CommDataResultCollectionVO quote rows; ResultCollection returns REC directly,
 * which is null until assigned.
 */
using System.Collections.Generic;
using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleTradeResultCollectionVO;


namespace SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleTradeResultListVO
{
	public class CommDataQueryResultListVO
	{
		private List<CommDataResultCollectionVO> REC;
		public List<CommDataResultCollectionVO> ResultCollection
		{
			get { return REC; }
		}
	}
}
