/*
 * Holds the presale_query reply as a summary result and a list of presale rows, each behind a
 * read-only getter. ToString composes a dump from the banner, the summary and the rows, and
 * SetProtocolName sets the name in the banner.
 */
namespace SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleTradeResponseVO
{
 public class PresaleQueryResponseVO : CommunicateInterface.Zenvovel.VO.XmlVO.ResponseVO
 {
	 //VO字段
	 private SaleProtocol.Zenvovel.VO.SaleResultVO.SaleTradeResultVO.PresaleQueryResultVO RESULT;

	 private SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleTradeResultListVO.PresaleQueryResultListVO RESULTLIST;

	 //VO字段获取方法
	 public SaleProtocol.Zenvovel.VO.SaleResultVO.SaleTradeResultVO.PresaleQueryResultVO Result
	 {
		 get
		 {
			 return this.RESULT;
		 }
	 }

     public SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleTradeResultListVO.PresaleQueryResultListVO ResultList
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
		 // Each section is guarded separately, so a null summary and a null list each add their
		 // own marker.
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
			 if (this.RESULTLIST.ResultCollection != null)
			 {
				 // A null element in the collection would throw NullReferenceException at this
				 // ToString call.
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
         protocolName = EProtocolName.presale_query.ToString();
	 }
   }
}
