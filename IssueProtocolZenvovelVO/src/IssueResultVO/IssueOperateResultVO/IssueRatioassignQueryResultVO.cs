/*
 * Adds no fields to ResultVO. ToString renders the inherited RETCODE and then MESSAGE as two
 * tagged elements, with nothing before or between them.
 */
namespace IssueProtocol.Zenvovel.VO.IssueResultVO.IssueOperateResultVO
{
    public class IssueRatioassignQueryResultVO : CommunicateInterface.Zenvovel.VO.XmlVO.ResultVO
    {

        public override string ToString()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append("<RETCODE>" + RETCODE + "</RETCODE>");
            sb.Append("<MESSAGE>" + MESSAGE + "</MESSAGE>");
            return sb.ToString();
        }
    }
}
