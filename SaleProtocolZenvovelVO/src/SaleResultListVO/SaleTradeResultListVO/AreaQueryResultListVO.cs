/*
 * Wraps a list of AreaQueryResultCollectionVO rows; ResultCollection returns REC directly, which
 * is null until assigned.
 */
using System.Collections.Generic;
using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleTradeResultCollectionVO;


namespace SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleTradeResultListVO
{
	public class AreaQueryResultListVO
	{
		private List<AreaQueryResultCollectionVO> REC;

		public List<AreaQueryResultCollectionVO> ResultCollection
		{
			get { return REC; }
		}
	}
}
