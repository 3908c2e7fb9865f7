/*
 * Represents the reply for protocol issue_trade_query, carrying a single summary result and a list
 * of records, both exposed read-only. ToString prints a protocol header, then the summary result
 * or a marker, then each record from the list's ResultCollection in index order. Records are
 * appended back to back with no separator.
 */
using System.Text;

using CommunicateInterface.Zenvovel.VO.XmlVO;
using IssueProtocol.Zenvovel.VO.IssueResultVO.IssueOperateResultVO;
using IssueProtocol.Zenvovel.VO.IssueResultListVO.IssueOperateResultListVO;

namespace IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO
{
    /// <summary>
    /// 补发转让通知单查询响应VO
    /// </summary>
    public class ReissueTradeQueryResponseVO : ResponseVO
    {
        /// <summary>
        /// 查询结果
        /// </summary>
        private ReissueTradeQueryResultVO RESULT;
        /// <summary>
        /// 查询结果列表
        /// </summary>
        private ReissueTradeQueryResultListVO RESULTLIST;

        /// <summary>
        /// 查询结果
        /// </summary>
        public ReissueTradeQueryResultVO Result
        {
            get { return RESULT; }
        }

        /// <summary>
        /// 查询结果列表
        /// </summary>
        public ReissueTradeQueryResultListVO ResultList
        {
            // Getter only; this class never assigns RESULTLIST.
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

            // Prints the summary result first, or "RESULT为null" when it is absent.
            if (RESULT != null)
            {
                sb.Append(RESULT.ToString());
            }
            else
            {
                sb.Append("RESULT为null");
            }

            // Only a null RESULTLIST prints the "RESULTLIST为null" marker; a list object whose
            // ResultCollection is null prints nothing at all.
            if (RESULTLIST != null)
            {
                if (RESULTLIST.ResultCollection != null)
                {
                    // With two records, their two ToString outputs are appended directly one after
                    // the other, with nothing between them.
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
            // protocolName is set to issue_trade_query.
            this.protocolName = EProtocolName.issue_trade_query.ToString();
        }
    }
}
