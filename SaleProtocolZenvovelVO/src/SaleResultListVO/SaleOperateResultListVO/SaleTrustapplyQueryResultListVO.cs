/*
 * Wraps a list of SaleTrustapplyQueryResultCollectionVO rows behind a get-only property that
 * returns REC directly, null until assigned.
 */
using System.Collections.Generic;
using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleOperateResultCollectionVO;


namespace SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleOperateResultListVO
{
	public class SaleTrustapplyQueryResultListVO
	{
		private List<SaleTrustapplyQueryResultCollectionVO> REC;
		public List<SaleTrustapplyQueryResultCollectionVO> ResultCollection
		{
			get { return REC; }
		}
	}

}
