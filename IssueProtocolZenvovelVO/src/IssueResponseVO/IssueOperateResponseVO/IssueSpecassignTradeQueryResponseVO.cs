/*
 * Response for issue_specassign_trade_query that holds one summary result plus a list of detail
 * rows. ToString writes the header, then the summary or a null marker, then the text of each row
 * in list order.
 */
using CommunicateInterface.Zenvovel.VO.XmlVO;
using IssueProtocol.Zenvovel.VO.IssueResultListVO.IssueOperateResultListVO;
using IssueProtocol.Zenvovel.VO.IssueResultVO.IssueOperateResultVO;
using System.Text;

namespace IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO
{
    public class IssueSpecassignTradeQueryResponseVO : ResponseVO
    {
        /// <summary>
        /// 指定交货交易查询结果信息
        /// </summary>
        private IssueSpecassignTradeQueryResultVO RESULT;
        /// <summary>
        /// Both properties only read their fields, and this class never assigns them.
        /// </summary>
        public IssueSpecassignTradeQueryResultVO Result
        {
            get { return RESULT; }
        }

        /// <summary>
        /// 指定交货交易查询结果信息列表
        /// </summary>
        private IssueSpecassignTradeQueryResultListVO RESULTLIST;
        public IssueSpecassignTradeQueryResultListVO ResultList
        {
            get { return RESULTLIST; }
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("##########" + protocolName + "##########\r\n");
            if (RESULT != null)
            {
                sb.Append(RESULT.ToString());
            }
            else
            {
                sb.Append("RESULT为null");
            }
            // A null RESULTLIST prints a marker, but a non-null list whose ResultCollection is
            // null or empty adds nothing, so those two cases print the same. With RESULT null and
            // two rows, the output is header, RESULT为null, row0, row1, joined with no separators.
            if (RESULTLIST != null)
            {
                if (RESULTLIST.ResultCollection != null)
                {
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

        protected override void SetProtocolName()
        {
            // protocolName becomes issue_specassign_trade_query.
            this.protocolName = EProtocolName.issue_specassign_trade_query.ToString();
        }
    }
}
