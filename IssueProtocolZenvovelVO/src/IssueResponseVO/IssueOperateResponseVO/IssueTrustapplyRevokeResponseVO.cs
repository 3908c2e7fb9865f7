/*
 * Wraps the reply to a trust application revoke, whose IssueTrustapplyRevokeResultVO carries only
 * RETCODE and MESSAGE. No member here assigns Result, so it reads as null until set. ToString
 * writes the issue_trustapply_revoke header and then those two tags, or a RESULT-is-null marker.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using IssueProtocol.Zenvovel.VO.IssueResultVO.IssueOperateResultVO;

namespace IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO
{
    public class IssueTrustapplyRevokeResponseVO : ResponseVO
    {
        #region FIELD

        private IssueTrustapplyRevokeResultVO RESULT;

        #endregion

        /// <summary>
        /// 消息接受方
        /// </summary>
        public IssueTrustapplyRevokeResultVO Result
        {
            get { return RESULT; }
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
            return Message.ToString();
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.issue_trustapply_revoke.ToString();
        }

        #endregion
    }
}
