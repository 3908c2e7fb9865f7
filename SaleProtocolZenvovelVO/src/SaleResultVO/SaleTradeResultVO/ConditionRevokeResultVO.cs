/*
 * Result object for a revoke reply whose ToString writes only the inherited RETCODE and MESSAGE,
 * as adjacent XML-style elements.
 */
using CommunicateInterface.Zenvovel.VO.XmlVO;
using System.Text;

namespace SaleProtocol.Zenvovel.VO.SaleResultVO.SaleTradeResultVO
{
    public class ConditionRevokeResultVO : ResultVO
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
