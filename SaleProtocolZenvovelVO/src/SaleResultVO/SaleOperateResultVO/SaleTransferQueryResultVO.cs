/*
 * Result object for a transfer query reply. It adds no fields, and its ToString emits the
 * inherited RETCODE and MESSAGE as two XML-style elements.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace SaleProtocol.Zenvovel.VO.SaleResultVO.SaleOperateResultVO
{
    /// <summary>
    /// 最大转让量查询返回结果VO
    /// </summary>
    public class SaleTransferQueryResultVO : ResultVO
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
