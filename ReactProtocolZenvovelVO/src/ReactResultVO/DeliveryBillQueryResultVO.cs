/*
 * Gives a warehouse receipt query result its text form: the inherited RETCODE and MESSAGE written
 * as tags, values unescaped.
 */
#region
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using UtilCommon;

#endregion

namespace ReactProtocol.Zenvovel.VO.ReactResultVO
{
    public class DeliveryBillQueryResultVO : ResultVO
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
