/*
 * Holds the conditionorder_query reply as a summary result plus a list of rows, each reachable
 * only through a getter. SetProtocolName binds the class to that protocol name.
 */
namespace SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleTradeResponseVO
{
 public class ConditionOrderQueryResponseVO : CommunicateInterface.Zenvovel.VO.XmlVO.ResponseVO
 {
	 //VO字段
	 private SaleProtocol.Zenvovel.VO.SaleResultVO.SaleTradeResultVO.ConditionOrderQueryResultVO RESULT;

	 /// <summary>
	 /// Neither field is assigned by this class, so either getter may return null.
	 /// </summary>
	 private SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleTradeResultListVO.ConditionOrderQueryResultListVO RESULTLIST;


	 //VO字段获取方法
	 public SaleProtocol.Zenvovel.VO.SaleResultVO.SaleTradeResultVO.ConditionOrderQueryResultVO Result
	 {
		 get
		 {
			 return this.RESULT;
		 }
	 }

	 public SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleTradeResultListVO.ConditionOrderQueryResultListVO ResultList
	 {
		 get
		 {
			 return this.RESULTLIST;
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
         protocolName = EProtocolName.conditionorder_query.ToString();
	 }

   }
}
