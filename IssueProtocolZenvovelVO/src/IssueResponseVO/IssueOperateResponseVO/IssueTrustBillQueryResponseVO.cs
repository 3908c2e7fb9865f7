/*
 * Holds the response to the issue_trust_bill_query protocol. It pairs a single result object with
 * a list of rows, and both are exposed read-only. ToString builds a text dump in three steps: the
 * header, then the single result or a null marker, then every row of the list in index order.
 */
using CommunicateInterface.Zenvovel.VO.XmlVO;
using IssueProtocol.Zenvovel.VO.IssueResultListVO.IssueOperateResultListVO;
using IssueProtocol.Zenvovel.VO.IssueResultVO.IssueOperateResultVO;
using System;
using System.Text;
using UtilCommon;

namespace IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO
{
    public class IssueTrustBillQueryResponseVO : ResponseVO
    {
        private IssueTrustBillQueryResultVO RESULT;
        private IssueTrustBillQueryResultListVO RESULTLIST;

        public IssueTrustBillQueryResultVO Result
        {
            get { return RESULT; }
        }

        public IssueTrustBillQueryResultListVO ResultList
        {
            get { return RESULTLIST; }
        }

        public override String ToString()
        {
            StringBuilder st = new StringBuilder();

            st.Append("##########" + protocolName + "##########\r\n");
            // The result text is appended directly after the header line, with nothing in between.
            if (RESULT != null)
            {
                st.Append(RESULT.ToString());
            }
            else
            {
                st.Append("RESULT为null");
            }

            // The null marker is written only when RESULTLIST itself is null. A list object whose
            // ResultCollection is null, or is empty, adds nothing. Example: RESULT null and two
            // rows gives the header, "RESULT为null", row 0, then row 1, all run together.
            if (RESULTLIST != null)
            {
                if (RESULTLIST.ResultCollection != null)
                {
                    for (int i = 0; i < RESULTLIST.ResultCollection.Count; i++)
                    {
                        st.Append(RESULTLIST.ResultCollection[i].ToString());
                    }
                }
            }
            else
            {
                st.Append("RESULTLIST为null");
            }

            return st.ToString();
        }

        ///协议名称
        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.issue_trust_bill_query.ToString();
        }
    }
}
