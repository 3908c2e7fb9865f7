/*
 * Holds the query_buyorsell_quantity reply as one result object, the only reply type here whose
 * Result property also has a setter. ToString prints the banner, then the result text or a null
 * marker.
 */
namespace SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleTradeResponseVO
{
 public class OrderBuySellQtyQueryResponseVO : CommunicateInterface.Zenvovel.VO.XmlVO.ResponseVO
 {
	 //VO字段
	 private SaleProtocol.Zenvovel.VO.SaleResultVO.SaleTradeResultVO.OrderBuySellQtyQueryResultVO RESULT;

	 //VO字段获取方法
	 public SaleProtocol.Zenvovel.VO.SaleResultVO.SaleTradeResultVO.OrderBuySellQtyQueryResultVO Result
	 {
		 get
		 {
			 return this.RESULT;
		 }
		 // Assigning through this setter replaces RESULT, and a later ToString call prints the new
		 // value; assigning null brings back the null marker.
		 set
		 {
		   this.RESULT = value;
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
		 return strBuilder.ToString();
	 }

	 //协议名称
	 protected override void SetProtocolName()
	 {
        protocolName = EProtocolName.query_buyorsell_quantity.ToString();
	 }

   }
}
