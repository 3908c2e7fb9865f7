/*
 * Wraps a list of PersonalDeliveryAddressQueryResultlistCollectionVO rows; ResultCollection
 * returns REC itself, which is null until the list is assigned.
 */
using System.Collections.Generic;
using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleTradeResultCollectionVO;


namespace SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleTradeResultListVO
{
	public class PersonalDeliveryAddressQueryResultlistVO
	{
		private List<PersonalDeliveryAddressQueryResultlistCollectionVO> REC;
		public List<PersonalDeliveryAddressQueryResultlistCollectionVO> ResultCollection
		{
			get { return REC; }
		}
	}
}
