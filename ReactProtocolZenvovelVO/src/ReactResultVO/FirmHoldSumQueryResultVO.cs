/*
 * Renders a firm holding summary query result as RETCODE and MESSAGE tags taken from ResultVO,
 * with no fields of its own.
 */
#region
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
#endregion

namespace ReactProtocol.Zenvovel.VO.ReactResultVO
{
    public class FirmHoldSumQueryResultVO : ResultVO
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
