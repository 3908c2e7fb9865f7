/*
 * Response for issue_trustplan_query that pairs a summary result with a list of trust-plan rows.
 * ToString prints the header, the summary or a marker, and then each row's own ToString.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using IssueProtocol.Zenvovel.VO.IssueResultVO.IssueOperateResultVO;
using IssueProtocol.Zenvovel.VO.IssueResultListVO.IssueOperateResultListVO;

namespace IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO
{
    public class IssueTrustplanQueryResponseVO : ResponseVO
    {
        /// <summary>
        /// 信托计划查询结果信息
        /// </summary>
        private IssueTrustplanQueryResultVO RESULT;
        public IssueTrustplanQueryResultVO Result
        {
            get { return RESULT; }
        }

        /// <summary>
        /// 信托计划查询结果信息列表
        /// </summary>
        private IssueTrustplanQueryResultListVO RESULTLIST;
        /// <summary>
        /// The list is returned as stored, so changes a caller makes to its ResultCollection affect
        /// this response.
        /// </summary>
        public IssueTrustplanQueryResultListVO ResultList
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
            // Only a null RESULTLIST gets the marker RESULTLIST为null. A null or empty
            // ResultCollection inside a present list appends nothing, so the output then ends
            // right after the summary part.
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
            // protocolName becomes issue_trustplan_query.
            this.protocolName = EProtocolName.issue_trustplan_query.ToString();
        }
    }
}
