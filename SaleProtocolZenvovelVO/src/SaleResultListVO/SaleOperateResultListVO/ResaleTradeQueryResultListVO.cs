/*
 * Wraps a list of ResaleTradeQueryResultCollectionVO rows; ResultCollection returns REC itself,
 * which is null until assigned.
 */
using System.Collections.Generic;
using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleOperateResultCollectionVO;


namespace SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleOperateResultListVO
{
	public class ResaleTradeQueryResultListVO
	{
		private List<ResaleTradeQueryResultCollectionVO> REC;
		public List<ResaleTradeQueryResultCollectionVO> ResultCollection
		{
			get { return REC; }
		}

	}
}
