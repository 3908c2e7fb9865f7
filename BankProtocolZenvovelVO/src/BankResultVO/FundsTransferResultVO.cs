/*
 * Result of a funds transfer that carries only the inherited RETCODE and MESSAGE, which ToString
 * renders as two tags for display.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using System.Xml.Serialization;

namespace BankProtocol.Zenvovel.VO.BankResultVO
{
    [XmlRoot("root")]
    public class FundsTransferResultVO : ResultVO
    {
        #region 类方法
        public override string ToString()
        {
            StringBuilder str = new StringBuilder();
            str.Append("<RETCODE>" + RETCODE + "</RETCODE>");
            str.Append("<MESSAGE>" + MESSAGE + "</MESSAGE>");
            return str.ToString();
        }
        #endregion
    }
}
