/*
 * Holds the reply to a personal order query as a single result object plus a result list. Both are
 * exposed read-only, and nothing in this class assigns them. SetProtocolName fills the inherited
 * protocolName with customer_order_query. ToString prints that name as a header, then the result
 * or a placeholder, a line break, and each list entry on its own line.
 */
using System.Text;

using CommunicateInterface.Zenvovel.VO.XmlVO;
using ReactProtocol.Zenvovel.VO;
using ReactProtocol.Zenvovel.VO.ReactResultVO;
using ReactProtocol.Zenvovel.VO.ReactResultListVO;

namespace ReactProtocol.Zenvovel.VO.ReactResponseVO
{
    /// <summary>
    /// 个人委托查询响应
    /// </summary>
    public class CustomerOrderQueryResponseVO : ResponseVO
    {
        /// <summary>
        /// 个人委托查询结果
        /// </summary>
		private CustomerOrderQueryResultVO RESULT;
        
        /// <summary>
        /// 个人委托查询结果列表
        /// </summary>
		private CustomerOrderQueryResultListVO RESULTLIST;

        /// <summary>
        /// 个人委托查询结果
        /// </summary>
        public CustomerOrderQueryResultVO Result
		{
			get
			{
                return this.RESULT;
			}
		}
        
        /// <summary>
        /// 个人委托查询结果列表
        /// </summary>
        public CustomerOrderQueryResultListVO ResultList
        {
            get
            {
                return this.RESULTLIST;
            }
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.customer_order_query.ToString();
        }

        public override string ToString()
		{
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append("##########" + protocolName + "##########" + "\r\n");
			if (this.RESULT != null)
			{
				stringBuilder.Append(this.RESULT.ToString());
			}
			else 
			{
				stringBuilder.Append("RESULT为null");
			}
			stringBuilder.Append("\r\n");
			// The null checks are nested, so a missing RESULTLIST and a RESULTLIST with a null
			// CustomerOrderQueryList give different placeholder texts, while an empty list adds
			// nothing after the line break.
			if (this.RESULTLIST != null)
			{
			    if (this.RESULTLIST.CustomerOrderQueryList != null)
			    {
			        for (int i = 0; i < this.RESULTLIST.CustomerOrderQueryList.Count; i++)
			        {
			            stringBuilder.Append(this.RESULTLIST.CustomerOrderQueryList[i].ToString() + "\r\n");
			        }
			    }
				else 
				{
					stringBuilder.Append("RESULTLIST.CustomerOrderQueryList为null");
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
