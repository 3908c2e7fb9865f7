/*
 * Wraps a list of SaleWarehouseQueryResultCollectionVO rows; REC has no initializer, so the getter
 * returns null until assigned.
 */
using System.Collections.Generic;
using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleOperateResultCollectionVO;


namespace SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleOperateResultListVO
{
	public class SaleWarehouseQueryResultListVO
	{
		private List<SaleWarehouseQueryResultCollectionVO> REC;
		public List<SaleWarehouseQueryResultCollectionVO> ResultCollection
		{
			get { return REC; }
		}
	}
}
