/*
 * Wraps a list of PersonalAllAddressQueryResultCollectionVO rows; the get-only property returns
 * REC directly, null until assigned.
 */
using System.Collections.Generic;
using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleTradeResultCollectionVO;


namespace SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleTradeResultListVO
{
	public class PersonalAllAddressQueryResultlistVO
	{
		private List<PersonalAllAddressQueryResultCollectionVO> REC;

		public List<PersonalAllAddressQueryResultCollectionVO> ResultCollection
		{
			get { return REC; }
		}
	}

}
