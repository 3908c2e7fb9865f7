/*
 * Wraps a list of SaleTransferQueryResultCollectionVO rows; callers get REC itself, so adding or
 * removing items changes this object's list.
 */
using System.Collections.Generic;
using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleOperateResultCollectionVO;


namespace SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleOperateResultListVO
{
	public class SaleTransferQueryResultListVO
	{
		private List<SaleTransferQueryResultCollectionVO> REC;
		public List<SaleTransferQueryResultCollectionVO> ResultCollection
		{
			get { return REC; }
		}
	}
}
