/*
 * The result of editing registration data, with no fields of its own; ToString writes the
 * inherited RETCODE and MESSAGE as tags.
 */
using System.Text;

using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace BankProtocol.Zenvovel.VO.BankResultVO
{
    /// <summary>
    /// 编辑注册信息接口响应VO
    /// </summary>
    public class ChangeRegestInfoResultVO : ResultVO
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
