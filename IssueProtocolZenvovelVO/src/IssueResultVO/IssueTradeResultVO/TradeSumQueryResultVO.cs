/*
 * Result of the summed trade query. It declares no fields, and ToString writes only RETCODE and
 * MESSAGE taken from ResultVO.
 */
using CommunicateInterface.Zenvovel.VO.XmlVO;
using System.Text;

namespace IssueProtocol.Zenvovel.VO.IssueResultVO.IssueTradeResultVO
{
    /// <summary>
    /// 汇总交易请求结果VO
    /// </summary>
    public class TradeSumQueryResultVO:ResultVO
    {
        /// <summary>
        /// The text is exactly the two inherited elements, RETCODE then MESSAGE.
        /// </summary>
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
