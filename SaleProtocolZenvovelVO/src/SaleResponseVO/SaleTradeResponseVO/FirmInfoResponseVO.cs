/*
 * Holds the firm_info reply as one result object with no row list. ToString prints a banner with
 * the protocol name, then either the result's own text or a null marker.
 */
namespace SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleTradeResponseVO
{
 public class FirmInfoResponseVO : CommunicateInterface.Zenvovel.VO.XmlVO.ResponseVO
 {
	 //VO字段
	 private SaleProtocol.Zenvovel.VO.SaleResultVO.SaleTradeResultVO.FirmInfoResultVO RESULT;

	 //VO字段获取方法
	 public SaleProtocol.Zenvovel.VO.SaleResultVO.SaleTradeResultVO.FirmInfoResultVO Result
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
		 // Only the summary is checked here, since this reply type has no list field.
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
         protocolName = EProtocolName.firm_info.ToString();
	 }

   }
}
