/*
 * Represents a trust application query result that carries only the inherited RETCODE and MESSAGE;
 * ToString writes those two as tags in that order.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace IssueProtocol.Zenvovel.VO.IssueResultVO.IssueOperateResultVO
{
    public class IssueTrustapplyQueryResultVO : ResultVO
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
