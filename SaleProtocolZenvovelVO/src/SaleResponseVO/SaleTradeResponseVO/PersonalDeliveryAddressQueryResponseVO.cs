/*
 * Represents the issue_delivery_address_query reply as one summary result and a list of rows,
 * typed PersonalDeliveryAddressQueryResultlistVO. ToString dumps them in order with the banner
 * first, and SetProtocolName supplies that banner's name.
 */
namespace SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleTradeResponseVO
{
 public class PersonalDeliveryAddressQueryResponseVO : CommunicateInterface.Zenvovel.VO.XmlVO.ResponseVO
 {
	 //VO字段
	 private SaleProtocol.Zenvovel.VO.SaleResultVO.SaleTradeResultVO.PersonalDeliveryAddressQueryResultVO RESULT;

	 /// <summary>
	 /// The list wrapper, which ResultList returns unchanged.
	 /// </summary>
	 private SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleTradeResultListVO.PersonalDeliveryAddressQueryResultlistVO RESULTLIST;

	 //VO字段获取方法
	 public SaleProtocol.Zenvovel.VO.SaleResultVO.SaleTradeResultVO.PersonalDeliveryAddressQueryResultVO Result
	 {
		 get
		 {
			 return this.RESULT;
		 }
	 }

     public SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleTradeResultListVO.PersonalDeliveryAddressQueryResultlistVO ResultList
	 {
		 get
		 {
			 return this.RESULTLIST;
		 }
	 }

	 //VO字段输出
	 public override string ToString()
	 {
		 System.Text.StringBuilder strBuilder = new System.Text.StringBuilder();
		 strBuilder.Append("##########" + this.protocolName + "##########" + "\r\n");
		 // For example, a null RESULT and a list of two rows gives the banner, then RESULT为null,
		 // then the two rows' texts back to back.
		 if (this.RESULT != null)
		 {
			 strBuilder.Append(this.RESULT.ToString());
		 }
		 else
		 {
			 strBuilder.Append("RESULT为null");
		 }
		 if (this.RESULTLIST != null)
		 {
			 if (this.RESULTLIST.ResultCollection != null)
			 {
				 for (int i = 0; i < this.RESULTLIST.ResultCollection.Count; i++)
				 {
					 strBuilder.Append(this.RESULTLIST.ResultCollection[i].ToString());
				 }
			 }
		 }
		 else
		 {
			 strBuilder.Append("RESULTLIST为null");
		 }
		 return strBuilder.ToString();
	 }

	 //协议名称
	 protected override void SetProtocolName()
	 {
        // AreaQueryResponseVO sets the same enum member, so both types print the same banner.
        protocolName = EProtocolName.issue_delivery_address_query.ToString();
	 }

   }
}
