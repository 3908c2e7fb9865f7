/*
 * Holds the response to the issue_verifycode_apply protocol as a single read-only result. ToString
 * prints the protocol-name header followed by the result's text, or by "RESULT为null" when no
 * result is present.
 */
using CommunicateInterface.Zenvovel.VO.XmlVO;
using IssueProtocol.Zenvovel.VO.IssueResultVO.IssueOperateResultVO;
using System;
using System.Text;
using UtilCommon;

namespace IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO
{
    public class IssueVerifycodeApplyResponseVO : ResponseVO
    {
        private IssueVerifycodeApplyResultVO RESULT;

        public IssueVerifycodeApplyResultVO Result
        {
            get { return RESULT; }
        }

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
            protocolName = EProtocolName.issue_verifycode_apply.ToString();
        }
    }
}
