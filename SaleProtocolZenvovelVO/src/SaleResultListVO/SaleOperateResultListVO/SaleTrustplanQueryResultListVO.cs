/*
 * Wraps a list of SaleTrustplanQueryResultCollectionVO rows; ResultCollection hands out REC
 * itself, which starts null.
 */
using System.Collections.Generic;
using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleOperateResultCollectionVO;


namespace SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleOperateResultListVO
{
	public class SaleTrustplanQueryResultListVO
	{
		private List<SaleTrustplanQueryResultCollectionVO> REC;
		public List<SaleTrustplanQueryResultCollectionVO> ResultCollection
		{
			get { return REC; }
		}
	}
}
