/*
 * Carries the issue_delivery_address_operate reply as one result object with no list part.
 * ToString writes a banner with that name, then either the result's text or RESULT为null.
 */
namespace SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleTradeResponseVO
{
 public class PersonalDeliveryAddressOpResponseVO : CommunicateInterface.Zenvovel.VO.XmlVO.ResponseVO
 {
	 //VO字段
	 private SaleProtocol.Zenvovel.VO.SaleResultVO.SaleTradeResultVO.PersonalDeliveryAddressOpResultVO RESULT;

	 //VO字段获取方法
	 public SaleProtocol.Zenvovel.VO.SaleResultVO.SaleTradeResultVO.PersonalDeliveryAddressOpResultVO Result
	 {
		 get
		 {
			 return this.RESULT;
		 }
	 }

	 //VO字段输出
	 public override string ToString()
	 {
		 System.Text.StringBuilder strBuilder = new System.Text.StringBuilder();
		 strBuilder.Append("##########" + this.protocolName + "##########" + "\r\n");
		 // A null RESULT is reported in the text instead of throwing, so ToString can be called
		 // before any result is stored.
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
        protocolName = EProtocolName.issue_delivery_address_operate.ToString();
	 }

   }
}
