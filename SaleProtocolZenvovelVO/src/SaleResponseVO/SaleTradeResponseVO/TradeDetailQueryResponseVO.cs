/*
 * Holds the trade_query reply as one summary result and a list of trade detail rows, both
 * read-only. ToString builds a text dump in the order banner, summary, rows, using the name
 * SetProtocolName sets.
 */
namespace SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleTradeResponseVO
{
 public class TradeDetailQueryResponseVO : CommunicateInterface.Zenvovel.VO.XmlVO.ResponseVO
 {
	 //VO字段
	 private SaleProtocol.Zenvovel.VO.SaleResultVO.SaleTradeResultVO.TradeDetailQueryResultVO RESULT;

	 private SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleTradeResultListVO.TradeDetailQueryResultListVO RESULTLIST;

	 //VO字段获取方法
	 public SaleProtocol.Zenvovel.VO.SaleResultVO.SaleTradeResultVO.TradeDetailQueryResultVO Result
	 {
		 get
		 {
			 return this.RESULT;
		 }
	 }

	 public SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleTradeResultListVO.TradeDetailQueryResultListVO ResultList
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
		 // With protocolName set to trade_query, this writes ##########trade_query##########
		 // followed by a CRLF.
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
			 // This check lets a list object whose collection is null pass silently, with no
			 // marker.
			 if (this.RESULTLIST.ResultCollection != null)
			 {
				 // For a collection of N rows, this appends exactly N row strings, from index 0 to
				 // N-1.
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
         protocolName = EProtocolName.trade_query.ToString();
	 }

   }
}
