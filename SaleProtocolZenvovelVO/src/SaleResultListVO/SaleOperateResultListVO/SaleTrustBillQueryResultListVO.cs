/*
 * Wraps a list of SaleTrustBillQueryResultCollectionVO rows; REC has no initializer, so
 * ResultCollection is null until assigned.
 */
using System.Collections.Generic;
using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleOperateResultCollectionVO;


namespace SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleOperateResultListVO
{
	public class SaleTrustBillQueryResultListVO
	{
		private List<SaleTrustBillQueryResultCollectionVO> REC;
		public List<SaleTrustBillQueryResultCollectionVO> ResultCollection
		{
			get { return REC; }
		}
	}
}
