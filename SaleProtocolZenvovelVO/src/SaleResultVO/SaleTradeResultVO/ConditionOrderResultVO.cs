/*
 * Result object for an order request reply that defines no fields. ToString emits the inherited
 * RETCODE and MESSAGE as two XML-style elements.
 */
using CommunicateInterface.Zenvovel.VO.XmlVO;
using System.Text;

namespace SaleProtocol.Zenvovel.VO.SaleResultVO.SaleTradeResultVO
{
    /// <summary>
    /// 条件下单委托请求结果VO
    /// </summary>
    public class ConditionOrderResultVO:ResultVO
    {
        public override string ToString()
        {
            // 响应结果文本
            StringBuilder s = new StringBuilder();

            s.Append(@"<RETCODE>" + RETCODE + "</RETCODE>");
            s.Append(@"<MESSAGE>" + MESSAGE + "</MESSAGE>");
          
            return s.ToString();
        }
    }
}
