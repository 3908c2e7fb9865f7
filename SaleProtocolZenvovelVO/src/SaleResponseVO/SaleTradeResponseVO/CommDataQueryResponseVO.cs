/*
 * Models the commodity_data_query reply as a summary result and a list of rows with read-only
 * access. SetProtocolName sits before ToString here, but the dump follows the same order: banner,
 * then the summary or a null marker, then the rows.
 */
namespace SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleTradeResponseVO
{
 public class CommDataQueryResponseVO : CommunicateInterface.Zenvovel.VO.XmlVO.ResponseVO
 {
	 //VO字段
	 private SaleProtocol.Zenvovel.VO.SaleResultVO.SaleTradeResultVO.CommDataQueryResultVO RESULT;

	 private SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleTradeResultListVO.CommDataQueryResultListVO RESULTLIST;

	 //VO字段获取方法
	 public SaleProtocol.Zenvovel.VO.SaleResultVO.SaleTradeResultVO.CommDataQueryResultVO Result
	 {
		 get
		 {
			 return this.RESULT;
		 }
	 }

	 public SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleTradeResultListVO.CommDataQueryResultListVO ResultList
	 {
		 get
		 {
			 return this.RESULTLIST;
		 }
	 }

	 //协议名称
	 protected override void SetProtocolName()
	 {
         // The enum member's name, commodity_data_query, becomes the protocolName string.
         protocolName = EProtocolName.commodity_data_query.ToString();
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
		 // There are three cases. A null list writes RESULTLIST为null, a list with a null
		 // ResultCollection writes nothing, and otherwise each row is written in collection order.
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
   }
}
