/*
 * Wraps a list of ResaleApplyQueryResultCollectionVO rows; REC has no initializer, so
 * ResultCollection returns null until it is assigned.
 */
using System.Collections.Generic;
using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleOperateResultCollectionVO;


namespace SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleOperateResultListVO
{
	public class ResaleApplyQueryResultListVO
	{
		private List<ResaleApplyQueryResultCollectionVO> REC;
		public List<ResaleApplyQueryResultCollectionVO> ResultCollection
		{
			get { return REC; }
		}
	}
}
