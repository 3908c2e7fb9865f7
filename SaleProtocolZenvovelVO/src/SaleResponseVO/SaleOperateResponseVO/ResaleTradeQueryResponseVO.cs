/*
 * Represents the reply to the issue_trade_query protocol as one summary result and an optional
 * list of row results, both read-only from outside. ToString builds a text dump from them in a
 * fixed order: a banner, then the summary, then the rows. SetProtocolName sets the protocolName
 * that the banner prints.
 */
namespace SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO
{
 public class ResaleTradeQueryResponseVO : CommunicateInterface.Zenvovel.VO.XmlVO.ResponseVO
 {
	 //VO字段
	 private SaleProtocol.Zenvovel.VO.SaleResultVO.SaleOperateResultVO.ResaleTradeQueryResultVO RESULT;

	 private SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleOperateResultListVO.ResaleTradeQueryResultListVO RESULTLIST;

	 //VO字段获取方法
	 public SaleProtocol.Zenvovel.VO.SaleResultVO.SaleOperateResultVO.ResaleTradeQueryResultVO Result
	 {
		 get
		 {
			 return this.RESULT;
		 }
	 }

     public SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleOperateResultListVO.ResaleTradeQueryResultListVO ResultList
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
		 if (this.RESULTLIST != null)
		 {
			 // A list object whose ResultCollection is null adds nothing at all, not even a null
			 // marker, so the dump can end right after the summary.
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
         protocolName = EProtocolName.issue_trade_query.ToString();
	 }

   }
}
