/*
 * Wraps a reply under the protocol name issue_delivery_address_query, holding one summary result
 * and a list of rows. ToString turns both into a text dump, and SetProtocolName fixes the name
 * shown at its top.
 */
namespace SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleTradeResponseVO
{
 public class AreaQueryResponseVO : CommunicateInterface.Zenvovel.VO.XmlVO.ResponseVO
 {
	 //VO字段
	 private SaleProtocol.Zenvovel.VO.SaleResultVO.SaleTradeResultVO.AreaQueryResultVO RESULT;

	 /// <summary>
	 /// This is the row container, and only its ResultCollection is read here.
	 /// </summary>
	 private SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleTradeResultListVO.AreaQueryResultListVO RESULTLIST;

	 //VO字段获取方法
	 public SaleProtocol.Zenvovel.VO.SaleResultVO.SaleTradeResultVO.AreaQueryResultVO Result
	 {
		 get
		 {
			 return this.RESULT;
		 }
	 }

     public SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleTradeResultListVO.AreaQueryResultListVO ResultList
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
		 // Enum ToString yields the member name, so once SetProtocolName has run this line writes
		 // ##########issue_delivery_address_query########## followed by a CRLF.
		 strBuilder.Append("##########" + this.protocolName + "##########" + "\r\n");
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
         protocolName = EProtocolName.issue_delivery_address_query.ToString();
	 }

   }
}
