/*
 * Holds the response to the issue_ratioassign_maxqty_query protocol as a single result object,
 * exposed read-only through Result. ToString prints a header with the protocol name, then either
 * the result's own text or a null marker.
 */
using CommunicateInterface.Zenvovel.VO.XmlVO;
using IssueProtocol.Zenvovel.VO.IssueResultVO.IssueOperateResultVO;
using System;
using System.Text;
using UtilCommon;

namespace IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO
{
    public class IssueRatioAssignMaxQtyQueryResponseVO : ResponseVO
    {
        private IssueRatioAssignMaxQtyQueryResultVO RESULT;

        public IssueRatioAssignMaxQtyQueryResultVO Result
        {
            get { return RESULT; }
        }

        /// <summary>
        /// When RESULT is null, the literal "RESULT为null" is appended in place of the result. This
        /// keeps the dump readable when no result was filled.
        /// </summary>
        public override String ToString()
        {
            StringBuilder st = new StringBuilder();

            st.Append("##########" + protocolName + "##########\r\n");
            if (RESULT != null)
            {
                st.Append(RESULT.ToString());
            }
            else
            {
                st.Append("RESULT为null");
            }

            return st.ToString();
        }

        ///协议名称
        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.issue_ratioassign_maxqty_query.ToString();
        }
    }
}
