/*
 * Wraps a list of WarehouseQueryResultCollectionVO rows; callers receive the same list instance,
 * which is null until REC is assigned.
 */
using System.Collections.Generic;
using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleOperateResultCollectionVO;


namespace SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleOperateResultListVO
{
	public class WarehouseQueryResultListVO
	{
		private List<WarehouseQueryResultCollectionVO> REC;
		public List<WarehouseQueryResultCollectionVO> ResultCollection
		{
			get { return REC; }
		}

	}
}
