/*
 * Adds no fields of its own. ToString prints only the inherited RETCODE and MESSAGE values as
 * tags.
 */
using System.Text;
using CommunicateInterface;
using UtilCommon;
using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace QuoteProtocol.Zenvovel.VO.QuoteResultVO
{
    public class WithDrawOrderResultVO : ResultVO
    {
        public override string ToString()
        {
            StringBuilder strVar = new StringBuilder();
            strVar.Append("<RETCODE>" + RETCODE + "</RETCODE>");
            strVar.Append("<MESSAGE>" + MESSAGE + "</MESSAGE>");
            return strVar.ToString();
        }
    }
}
