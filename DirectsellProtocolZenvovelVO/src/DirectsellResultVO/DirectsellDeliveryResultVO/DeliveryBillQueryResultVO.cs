/*
 * A result with no fields of its own; ToString renders only the inherited RETCODE and MESSAGE as
 * tags, e.g. code 0 and message ok give "<RETCODE>0</RETCODE><MESSAGE>ok</MESSAGE>".
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace DirectsellProtocol.Zenvovel.VO.DirectsellResultVO.DirectsellDeliveryResultVO
{
    /// <summary>
    /// 仓单详情查询返回结果
    /// </summary>
    public class DeliveryBillQueryResultVO : ResultVO
    {
        public override string ToString()
        {
            StringBuilder s = new StringBuilder();
            // A null value concatenates as empty text, giving "<RETCODE></RETCODE>".
            s.Append("<RETCODE>" + RETCODE + "</RETCODE>");
            s.Append("<MESSAGE>" + MESSAGE + "</MESSAGE>");
            return s.ToString();
        }
    }
}
