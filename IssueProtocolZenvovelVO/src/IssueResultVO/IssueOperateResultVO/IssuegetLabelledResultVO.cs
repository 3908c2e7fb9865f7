/*
 * Extends ResultVO with one more value, stored in L and read through SelectNumber, which has no
 * setter. ToString prints RETCODE, MESSAGE and then <L>, so an unfilled L shows as <L></L>.
 */
namespace IssueProtocol.Zenvovel.VO.IssueResultVO.IssueOperateResultVO
{
    public class IssuegetLabelledResultVO : CommunicateInterface.Zenvovel.VO.XmlVO.ResultVO
    {
        private string L = System.String.Empty;

        public string SelectNumber
        {
            get { return L; }
        }

        public override string ToString()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append("<RETCODE>" + RETCODE + "</RETCODE>");
            sb.Append("<MESSAGE>" + MESSAGE + "</MESSAGE>");
            sb.Append("<L>" + L + "</L>");
            return sb.ToString();
        }
    }
}
