/*
 * Carries the reply to the conditionorder_wd protocol, the name this class's SetProtocolName
 * picks, as a single result object. There is no list part, and callers read the outcome through
 * Result, which may be null.
 */
namespace SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleTradeResponseVO
{
 public class ConditionRevokeResponseVO : CommunicateInterface.Zenvovel.VO.XmlVO.ResponseVO
 {
	 //VO字段
	 private SaleProtocol.Zenvovel.VO.SaleResultVO.SaleTradeResultVO.ConditionRevokeResultVO RESULT;

	 //VO字段获取方法
	 public SaleProtocol.Zenvovel.VO.SaleResultVO.SaleTradeResultVO.ConditionRevokeResultVO Result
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
         protocolName = EProtocolName.conditionorder_wd.ToString();
	 }

   }
}
