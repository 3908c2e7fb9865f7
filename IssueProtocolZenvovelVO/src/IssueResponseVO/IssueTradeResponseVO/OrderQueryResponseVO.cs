/*
 * Holds the reply to the order query: one result object and a list wrapper of rows, exposed
 * read-only. ToString writes the banner with the my_order_query name stored by SetProtocolName,
 * then the result, then the text of each row in ResultCollection order.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;

using IssueProtocol.Zenvovel.VO.IssueResultVO.IssueTradeResultVO;
using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueTradeResultCollectionVO;
using IssueProtocol.Zenvovel.VO.IssueResultListVO.IssueTradeResultListVO;

namespace IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueTradeResponseVO
{
    /// <summary>
    /// 委托查询响应VO
    /// </summary>
    public class OrderQueryResponseVO : ResponseVO
    {
        /// <summary>
        /// Neither field is assigned in this class, and ToString tests both for null.
        /// </summary>
        private OrderQueryResultVO RESULT;
       
        private OrderQueryResultListVO RESULTLIST;


        /// <summary>
        /// 响应结果
        /// </summary>
        public OrderQueryResultVO Result
        {
            get { return RESULT; }
        }

        /// <summary>
        /// 响应结果列表
        /// </summary>
        public OrderQueryResultListVO ResultList
        {
            get { return RESULTLIST; }
        }
      
        /// <summary>
        /// If RESULT is null, "RESULT为null" is written, and if RESULTLIST is null,
        /// "RESULTLIST为null" is written. A list whose ResultCollection is null writes nothing for
        /// the rows. Two orders produce banner + result + order 0 + order 1, with no separators.
        /// </summary>
        public override string ToString()
        {
            StringBuilder s = new StringBuilder();
         
            s.Append("##########" + protocolName + "##########\r\n");

            // 响应结果
            if (RESULT != null)
            {
                s.Append(RESULT.ToString());
            }
            else
            {
                s.Append("RESULT为null");
            }
            // 响应结果列表
            if (RESULTLIST != null)
            {
                if (RESULTLIST.ResultCollection != null)
                {
                    for (int i = 0; i < RESULTLIST.ResultCollection.Count; i++)
                    {
                        s.Append(RESULTLIST.ResultCollection[i].ToString());
                    }
                }
            }
            else
            {
                s.Append("RESULTLIST为null");
            }

            return s.ToString();
        }
      
		/// <summary>
		/// 装载返回协议名
		/// </summary>
		protected override void SetProtocolName()
		{
			this.protocolName = EProtocolName.my_order_query.ToString();
		}
     
    }
}
