/*
 * Result object for a query reply. ToString builds only the inherited RETCODE and MESSAGE elements
 * and wraps them in no enclosing element.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace SaleProtocol.Zenvovel.VO.SaleResultVO.SaleOperateResultVO
{
    public class SaleTrustapplyQueryResultVO : ResultVO
    {
        public override string ToString()
        {
            StringBuilder Message = new StringBuilder();
            Message.Append("<RETCODE>" + RETCODE + "</RETCODE>");
            Message.Append("<MESSAGE>" + MESSAGE + "</MESSAGE>");
            return Message.ToString();
        }
    }
}
