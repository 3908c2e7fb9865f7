/*
 * Result of the transfer-detail query; ToString writes the inherited RETCODE and MESSAGE as tags,
 * for example <RETCODE>0</RETCODE><MESSAGE>ok</MESSAGE>.
 */
using System.Text;

using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace BankProtocol.Zenvovel.VO.BankResultVO
{
    /// <summary>
    /// 银行转账内容查询结果VO
    /// </summary>
    public class TransferFundsDetailQueryResultVO : ResultVO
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
