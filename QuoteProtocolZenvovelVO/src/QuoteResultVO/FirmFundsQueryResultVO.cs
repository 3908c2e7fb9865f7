/*
 * The firm funds query result; it declares no fields, and its ToString renders only the inherited
 * RETCODE and MESSAGE values as tags.
 */
#region
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using UtilCommon;

#endregion

namespace QuoteProtocol.Zenvovel.VO.QuoteResultVO
{
    public class FirmFundsQueryResultVO:ResultVO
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
