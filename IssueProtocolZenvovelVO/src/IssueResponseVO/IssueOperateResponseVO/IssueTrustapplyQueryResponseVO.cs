/*
 * Holds the response to the issue_trustapply_query protocol as one result object plus a list of
 * rows, both read-only. ToString writes a protocol-name header and the single result, or a marker
 * if it is missing. It then appends each row of the list collection in order.
 */
using CommunicateInterface.Zenvovel.VO.XmlVO;
using IssueProtocol.Zenvovel.VO.IssueResultListVO.IssueOperateResultListVO;
using IssueProtocol.Zenvovel.VO.IssueResultVO.IssueOperateResultVO;
using System;
using System.Text;
using UtilCommon;

namespace IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO
{
    public class IssueTrustapplyQueryResponseVO : ResponseVO
    {
        private IssueTrustapplyQueryResultVO RESULT;
        private IssueTrustapplyQueryResultListVO RESULTLIST;

        public IssueTrustapplyQueryResultVO Result
        {
            get { return RESULT; }
        }

        public IssueTrustapplyQueryResultListVO ResultList
        {
            get { return RESULTLIST; }
        }

        public override String ToString()
        {
            StringBuilder st = new StringBuilder();

            st.Append("##########" + protocolName + "##########\r\n");
            // A missing RESULT does not stop the dump; the marker is appended and the list part
            // still runs.
            if (RESULT != null)
            {
                st.Append(RESULT.ToString());
            }
            else
            {
                st.Append("RESULT为null");
            }

            // There are three list cases. RESULTLIST null adds "RESULTLIST为null". A null
            // ResultCollection adds nothing. Otherwise each row's ToString is appended with no
            // separator, so three rows produce three tag runs placed end to end.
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
            protocolName = EProtocolName.issue_trustapply_query.ToString();
        }
    }
}
