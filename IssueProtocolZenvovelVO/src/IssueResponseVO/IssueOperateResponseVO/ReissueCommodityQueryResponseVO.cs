/*
 * Response registered under issue_commodity_query that holds a ReissueCommodityQueryResultVO
 * summary and a ReissueCommodityQueryResultListVO of rows. ToString concatenates header, summary
 * text and every row text without separators.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using UtilCommon;
using IssueProtocol.Zenvovel.VO.IssueResultListVO.IssueTradeResultListVO;
using IssueProtocol.Zenvovel.VO.IssueResultVO.IssueOperateResultVO;
using IssueProtocol.Zenvovel.VO.IssueResultListVO.IssueOperateResultListVO;

namespace IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO
{
    public class ReissueCommodityQueryResponseVO : ResponseVO
    {
        /// <summary>
        /// 商品交收查询结果信息
        /// </summary>
        private ReissueCommodityQueryResultVO RESULT;
        public ReissueCommodityQueryResultVO Result
        {
            get { return RESULT; }
        }

        /// <summary>
        /// 商品交收查询结果信息列表
        /// </summary>
        private ReissueCommodityQueryResultListVO RESULTLIST;
        /// <summary>
        /// Read-only access to the row list; whatever list RESULTLIST refers to is handed out
        /// directly.
        /// </summary>
        public ReissueCommodityQueryResultListVO ResultList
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
            // There are three outcomes: a null list prints RESULTLIST为null, a list with null or
            // zero rows prints nothing, and a list with n rows appends n row strings in index
            // order.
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
            // The enum member used here is issue_commodity_query, so the header shows that name
            // rather than the class name.
            this.protocolName = EProtocolName.issue_commodity_query.ToString();
        }
    }
}
