/*
 * Result of the orderable-summary and maximum-orderable query with no fields of its own; ToString
 * writes only the inherited return code and message as RETCODE and MESSAGE elements.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace DirectsellProtocol.Zenvovel.VO.DirectsellResultVO.DirectsellTradeResultVO
{
    /// <summary>
    /// 可委托汇总及最大可委托返回结果
    /// </summary>
    public class TradeSumMaxQueryResultVO : ResultVO
    {
        public override string ToString()
        {
            StringBuilder s = new StringBuilder();
            s.Append("<RETCODE>" + RETCODE + "</RETCODE>");
            s.Append("<MESSAGE>" + MESSAGE + "</MESSAGE>");
            return s.ToString();
        }
    }
}
