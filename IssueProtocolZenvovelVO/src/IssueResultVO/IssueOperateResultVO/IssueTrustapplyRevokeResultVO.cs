/*
 * Represents a trust application revoke result with only the inherited RETCODE and MESSAGE;
 * IssueTrustapplyRevokeResponseVO shows this two-tag text after its header.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using UtilCommon;

namespace IssueProtocol.Zenvovel.VO.IssueResultVO.IssueOperateResultVO
{
    public class IssueTrustapplyRevokeResultVO : ResultVO
    {
        public override string ToString()
        {
            StringBuilder Message = new StringBuilder();
            Message.Append("<RETCODE>" + RETCODE + "</RETCODE>");
            Message.Append("<MESSAGE>" + MESSAGE + "</MESSAGE>");
            return Message.ToString();
        }
    }
}
