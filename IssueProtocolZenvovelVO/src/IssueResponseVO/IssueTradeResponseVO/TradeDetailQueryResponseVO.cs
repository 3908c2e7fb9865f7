/*
 * Represents the reply for protocol trade_query, holding a summary result and a result list, both
 * read-only. ToString prints a protocol header, then the summary or a marker, then each record
 * from the list's ResultCollection by index. Records are joined with no separator between them.
 */
using System.Text;

using CommunicateInterface.Zenvovel.VO.XmlVO;
using IssueProtocol.Zenvovel.VO.IssueResultVO.IssueTradeResultVO;
using IssueProtocol.Zenvovel.VO.IssueResultListVO.IssueTradeResultListVO;

namespace IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueTradeResponseVO
{
    /// <summary>
    /// 委托明细查询响应VO
    /// </summary>
    public class TradeDetailQueryResponseVO : ResponseVO
    {
        /// <summary>
        /// 查询结果
        /// </summary>
        private TradeDetailQueryResultVO RESULT;
        /// <summary>
        /// 查询结果列表
        /// </summary>
        private TradeDetailQueryResultListVO RESULTLIST;

        /// <summary>
        /// 查询结果
        /// </summary>
        public TradeDetailQueryResultVO Result
        {
            get { return RESULT; }
        }

        /// <summary>
        /// 查询结果列表
        /// </summary>
        public TradeDetailQueryResultListVO ResultList
        {
            // No setter exists, and this class never assigns RESULTLIST.
            get { return RESULTLIST; }
        }

        /// <summary>
        /// 打印测试方法
        /// </summary>
        /// <returns>响应vo包含的表单的字符串信息</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("##########" + this.protocolName + "##########\r\n");

            // The summary prints first, or the marker "RESULT为null" when it is missing.
            if (RESULT != null)
            {
                sb.Append(RESULT.ToString());
            }
            else
            {
                sb.Append("RESULT为null");
            }

            // A null list prints "RESULTLIST為null"-style marker text, but a present list with a
            // null ResultCollection adds nothing to the output.
            if (RESULTLIST != null)
            {
                if (RESULTLIST.ResultCollection != null)
                {
                    // Iterates by index; three records produce three appended strings in
                    // collection order.
                    for (int i = 0; i < RESULTLIST.ResultCollection.Count; i++)
                    {
                        sb.Append(RESULTLIST.ResultCollection[i].ToString());
                    }
                }
            }
            else
            {
                sb.Append("RESULTLIST为null");
            }

            return sb.ToString();
        }

        /// <summary>
        /// 设置协议名称
        /// </summary>
        protected override void SetProtocolName()
        {
            // Sets protocolName to trade_query.
            this.protocolName = EProtocolName.trade_query.ToString();
        }
    }
}
