/*
 * Adds nothing to ResultVO except a ToString that writes RETCODE followed by MESSAGE as XML-style
 * elements, inserting each value as stored.
 */
using CommunicateInterface.Zenvovel.VO.XmlVO;
using System.Text;
using UtilCommon;

namespace SaleProtocol.Zenvovel.VO.SaleResultVO.SaleOperateResultVO
{
    public class ResaleCommodityQueryResultVO : ResultVO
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
