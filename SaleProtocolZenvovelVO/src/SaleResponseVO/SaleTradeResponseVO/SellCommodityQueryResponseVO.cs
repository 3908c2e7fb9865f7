/*
 * Carries the sell_commodity_query reply as a summary result and a list of rows, exposed by
 * getters. ToString writes the banner, the summary or a null marker, then the rows, and
 * SetProtocolName refers to the enum by its full namespace.
 */
namespace SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleTradeResponseVO
{
 public class SellCommodityQueryResponseVO : CommunicateInterface.Zenvovel.VO.XmlVO.ResponseVO
 {
	 //VO字段
	 private SaleProtocol.Zenvovel.VO.SaleResultVO.SaleTradeResultVO.SellCommodityQueryResultVO RESULT;

	 private SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleTradeResultListVO.SellCommodityQueryResultListVO RESULTLIST;

	 //VO字段获取方法
	 public SaleProtocol.Zenvovel.VO.SaleResultVO.SaleTradeResultVO.SellCommodityQueryResultVO Result
	 {
		 get
		 {
			 return this.RESULT;
		 }
	 }

	 public SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleTradeResultListVO.SellCommodityQueryResultListVO ResultList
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
		 // A null list gives RESULTLIST为null, a list with a null collection gives nothing, and a
		 // list with rows gives each row's text in index order.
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
        // The fully qualified EProtocolName still resolves to the member name
        // sell_commodity_query.
        protocolName = SaleProtocol.Zenvovel.VO.EProtocolName.sell_commodity_query.ToString();
	 }

   }
}
