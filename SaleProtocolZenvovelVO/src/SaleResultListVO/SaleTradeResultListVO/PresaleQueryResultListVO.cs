/*
 * Wraps a list of PresaleCollectionVO rows; the get-only property returns REC directly, which is
 * null until assigned.
 */
using System.Collections.Generic;
using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleTradeResultCollectionVO;
using UtilCommon;

namespace SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleTradeResultListVO
{
	public class PresaleQueryResultListVO
	{
		#region

		private List<PresaleCollectionVO> REC;

		public List<PresaleCollectionVO> ResultCollection
		{
			get{
				return REC;}
		}

		#endregion
	}
}
