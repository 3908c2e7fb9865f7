/*
 * Renders a special member query result as two tags, RETCODE then MESSAGE, both inherited from
 * ResultVO and inserted unescaped.
 */
#region
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
#endregion

namespace ReactProtocol.Zenvovel.VO.ReactResultVO
{
    public class EspecialMemberQueryResultVO : ResultVO
    {
        public override string ToString()
        {
            StringBuilder stb = new StringBuilder();
            stb.Append("<RETCODE>" + RETCODE + "</RETCODE>");
            stb.Append("<MESSAGE>" + MESSAGE + "</MESSAGE>");
            return stb.ToString();
        }
    }
}
