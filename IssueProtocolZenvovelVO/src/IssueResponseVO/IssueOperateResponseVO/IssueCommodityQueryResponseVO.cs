/*
 * Holds the reply to a trust commodity query: a single result object plus a list whose
 * ResultCollection holds the per-commodity rows. Both are exposed read-only, and no member of this
 * class assigns them, so they read as null unless assigned. ToString writes the header, then the
 * result or a RESULT-is-null marker. It then appends each row's own ToString in list order, or a
 * RESULTLIST-is-null marker.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using IssueProtocol.Zenvovel.VO.IssueResultVO.IssueOperateResultVO;
using IssueProtocol.Zenvovel.VO.IssueResultListVO.IssueOperateResultListVO;

namespace IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO
{
    public class IssueCommodityQueryResponseVO : ResponseVO
    {
        #region FIELD

        private IssueProtocol.Zenvovel.VO.IssueResultVO.IssueOperateResultVO.IssueCommodityQueryResultVO RESULT;
        private IssueCommodityQueryResultListVO RESULTLIST;

        #endregion

        /// <summary>
        /// 消息接受方
        /// </summary>
        public IssueProtocol.Zenvovel.VO.IssueResultVO.IssueOperateResultVO.IssueCommodityQueryResultVO Result
        {
            get { return RESULT; }
        }

        /// <summary>
        /// 消息接受方
        /// </summary>
        public IssueCommodityQueryResultListVO ResultList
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

            // A list with a null or empty ResultCollection adds nothing, not even a marker. Rows
            // are appended back to back without separators.
            if (RESULTLIST != null)
            {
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
            // Stores trust_commodity_query.
            protocolName = EProtocolName.trust_commodity_query.ToString();
        }

        #endregion
    }
}
