/*
 * Result object for an area query reply. ToString writes the inherited RETCODE and MESSAGE as two
 * XML-style elements and adds nothing else.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace SaleProtocol.Zenvovel.VO.SaleResultVO.SaleTradeResultVO
{
    /// <summary>
    /// 客户区域查询 结果VO
    /// </summary>
    public class AreaQueryResultVO : ResultVO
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
