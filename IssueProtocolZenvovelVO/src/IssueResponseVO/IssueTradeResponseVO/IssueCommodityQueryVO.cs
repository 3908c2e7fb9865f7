/*
 * Holds the reply to the issue_commodity_query protocol: a single result object and a list whose
 * ResultCollection holds the entries. Both are exposed through getters only. ToString renders the
 * protocol name header, then the result's own text, then each collection entry's text in index
 * order, writing a marker string in place of a null result or null list.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using IssueProtocol.Zenvovel.VO.IssueResultVO.IssueOperateResultVO;
using IssueProtocol.Zenvovel.VO.IssueResultListVO.IssueOperateResultListVO;

namespace IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueTradeResponseVO
{
    /// <summary>
    /// 竞价指标交易可交易品种列表查询返回VO（issue_commodity_query，与ReissueCommodityQueryResponseVO同一协议）
    /// </summary>
    public class IssueCommodityQueryVO : ResponseVO
    {
        #region FIELD

        /// <summary>
        /// Neither property has a setter, and nothing in this class assigns these fields.
        /// </summary>
        private ReissueCommodityQueryResultVO RESULT;
        private ReissueCommodityQueryResultListVO RESULTLIST;

        #endregion

        /// <summary>
        /// 消息接受方
        /// </summary>
        public ReissueCommodityQueryResultVO Result
        {
            get { return RESULT; }
        }

        /// <summary>
        /// 消息接受方
        /// </summary>
        public ReissueCommodityQueryResultListVO ResultList
        {
            get { return RESULTLIST; }
        }

        #region METHOD

        public override string ToString()
        {
            StringBuilder Message = new StringBuilder();
            Message.Append("##########" + protocolName + "##########\r\n");
            if (RESULT != null)
            {
                Message.Append(RESULT.ToString());
            }
            else
            {
                Message.Append("RESULT为null");
            }

            if (RESULTLIST != null)
            {
                // A non-null list with a null ResultCollection appends nothing, unlike a null
                // list, which appends the RESULTLIST marker. An empty collection also appends
                // nothing.
                if (RESULTLIST.ResultCollection != null)
                {
                    for (int i = 0; i < RESULTLIST.ResultCollection.Count; i++)
                    {
                        Message.Append(RESULTLIST.ResultCollection[i].ToString());
                    }
                }
            }
            else
            {
                Message.Append("RESULTLIST为null");
            }
            return Message.ToString();
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.issue_commodity_query.ToString();
        }

        #endregion
    }
}
