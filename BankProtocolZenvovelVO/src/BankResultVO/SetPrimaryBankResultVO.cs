/*
 * The result of setting a registered bank as the primary account, with no fields of its own;
 * ToString writes the inherited RETCODE and MESSAGE as tags.
 */
using System.Text;

using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace BankProtocol.Zenvovel.VO.BankResultVO
{
    /// <summary>
    /// 设置注册行为主账户接口响应VO
    /// </summary>
    public class SetPrimaryBankResultVO : ResultVO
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
