/*
 * The result for the especial member query, carrying nothing beyond the inherited RETCODE and
 * MESSAGE, which ToString prints as adjacent tags.
 */
#region
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
#endregion

namespace QuoteProtocol.Zenvovel.VO.QuoteResultVO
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
