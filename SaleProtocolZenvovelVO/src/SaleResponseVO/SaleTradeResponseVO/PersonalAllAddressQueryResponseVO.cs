/*
 * Holds the issue_area_query_all reply as a summary result and a list of rows, the list typed
 * PersonalAllAddressQueryResultlistVO. ToString emits a banner, the summary or its null marker,
 * then each row in collection order.
 */
namespace SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleTradeResponseVO
{
 public class PersonalAllAddressQueryResponseVO : CommunicateInterface.Zenvovel.VO.XmlVO.ResponseVO
 {
	 //VO字段
	 private SaleProtocol.Zenvovel.VO.SaleResultVO.SaleTradeResultVO.PersonalAllAddressQueryResultVO RESULT;

	 private SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleTradeResultListVO.PersonalAllAddressQueryResultlistVO RESULTLIST;

	 //VO字段获取方法
	 public SaleProtocol.Zenvovel.VO.SaleResultVO.SaleTradeResultVO.PersonalAllAddressQueryResultVO Result
	 {
		 get
		 {
			 return this.RESULT;
		 }
	 }

	 public SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleTradeResultListVO.PersonalAllAddressQueryResultlistVO ResultList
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
		 if (this.RESULT != null)
		 {
			 strBuilder.Append(this.RESULT.ToString());
		 }
		 else
		 {
			 strBuilder.Append("RESULT为null");
		 }
		 // Rows follow the summary text directly. A null list writes RESULTLIST为null, while a list
		 // without a collection writes nothing.
		 if (this.RESULTLIST != null)
		 {
			 if (this.RESULTLIST.ResultCollection != null)
			 {
				 // Count is read on every pass, so the loop bound follows the collection as it is
				 // at each check.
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
        protocolName = EProtocolName.issue_area_query_all.ToString();
	 }

   }
}
