/*
 * Carries the reply to the conditionorder protocol as a single result object with no row list. The
 * Result getter returns whatever RESULT holds, which may be null because this class never assigns
 * it.
 */
namespace SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleTradeResponseVO
{
 public class ConditionOrderResponseVO : CommunicateInterface.Zenvovel.VO.XmlVO.ResponseVO
 {
	 //VO字段
	 private SaleProtocol.Zenvovel.VO.SaleResultVO.SaleTradeResultVO.ConditionOrderResultVO RESULT;

	 //VO字段获取方法
	 public SaleProtocol.Zenvovel.VO.SaleResultVO.SaleTradeResultVO.ConditionOrderResultVO Result
	 {
		 get
		 {
			 return this.RESULT;
		 }
	 }

	 //VO字段输出
	 public override string ToString()
	 {
		 return "";
	 }

	 //协议名称
	 protected override void SetProtocolName()
	 {
         protocolName = EProtocolName.conditionorder.ToString();
	 }

   }
}
