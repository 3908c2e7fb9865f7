/*
 * A delivery withdraw result with no fields beyond the inherited ones; its ToString writes RETCODE
 * and then MESSAGE, each wrapped in its own tag.
 */
#region
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using UtilCommon;

#endregion

namespace QuoteProtocol.Zenvovel.VO.QuoteResultVO
{
    public class DeliveryWithDrawResultVO : ResultVO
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
