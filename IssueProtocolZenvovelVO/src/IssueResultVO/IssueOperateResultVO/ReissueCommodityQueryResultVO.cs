/*
 * Commodity query summary that adds nothing to the base result; ToString prints RETCODE and then
 * MESSAGE as tags.
 */
using CommunicateInterface.Zenvovel.VO.XmlVO;
using System.Text;
using UtilCommon;

namespace IssueProtocol.Zenvovel.VO.IssueResultVO.IssueOperateResultVO
{
    public class ReissueCommodityQueryResultVO : ResultVO
    {
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<RETCODE>" + RETCODE + "</RETCODE>");
            sb.Append("<MESSAGE>" + MESSAGE + "</MESSAGE>");
            return sb.ToString();
        }
    }
}
