/*
 * Holds the delivery_bill_query reply, made of an overall result object and a list of
 * warehouse-bill records. Both are exposed through getters only. ToString dumps both for logging
 * under the delivery_bill_query banner.
 */
using System.Text;

using CommunicateInterface.Zenvovel.VO.XmlVO;
using QuoteProtocol.Zenvovel.VO;
using QuoteProtocol.Zenvovel.VO.QuoteResultVO;
using QuoteProtocol.Zenvovel.VO.QuoteResultListVO;

namespace QuoteProtocol.Zenvovel.VO.QuoteResponseVO
{
    /// <summary>
    /// 仓单查询响应
    /// </summary>
    public class DeliveryBillQueryResponseVO : ResponseVO
    {
        /// <summary>
        /// 仓单查询结果
        /// </summary>
		private DeliveryBillQueryResultVO RESULT;
        
        /// <summary>
        /// 仓单查询结果列表
        /// </summary>
		private DeliveryBillQueryResultListVO RESULTLIST;

        /// <summary>
        /// 仓单查询结果
        /// </summary>
        public DeliveryBillQueryResultVO Result
		{
			get
			{
                return this.RESULT;
			}
		}
        
        /// <summary>
        /// 仓单查询结果列表
        /// </summary>
        public DeliveryBillQueryResultListVO ResultList
        {
            get
            {
                return this.RESULTLIST;
            }
        }

        protected override void SetProtocolName()
        {
            // The name string is the enum member's identifier, "delivery_bill_query", and it
            // appears in the dump's banner.
            protocolName = EProtocolName.delivery_bill_query.ToString();
        }

        public override string ToString()
		{
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append("##########" + protocolName + "##########" + "\r\n");
			// When RESULT is null, the dump writes a marker instead of calling ToString on it,
			// which keeps logging from throwing.
			if (this.RESULT != null)
			{
				stringBuilder.Append(this.RESULT.ToString());
			}
			else 
			{
				stringBuilder.Append("RESULT为null");
			}
			stringBuilder.Append("\r\n");
			if (this.RESULTLIST != null)
			{
			    // Each bill record goes on its own line; a null wrapper and a null inner list each
			    // print their own marker, and an empty list prints nothing.
			    if (this.RESULTLIST.DeliveryBillInfoList != null)
			    {
			        for (int i = 0; i < this.RESULTLIST.DeliveryBillInfoList.Count; i++)
			        {
			            stringBuilder.Append(this.RESULTLIST.DeliveryBillInfoList[i].ToString() + "\r\n");
			        }
			    }
				else 
				{
					stringBuilder.Append("RESULTLIST.DeliveryBillInfoList为null");
				}
			}
			else 
			{
				stringBuilder.Append("RESULTLIST为null");
			}
			return stringBuilder.ToString();
		}
    }
}
