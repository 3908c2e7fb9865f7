/*
 * Result for a fund password change that adds no fields to ResultVO; its ToString prints just the
 * RETCODE and MESSAGE inherited from ResultVO as tagged text.
 */
using System.Linq;
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace BankProtocol.Zenvovel.VO.BankResultVO
{
    public class ChangeFundPasswordResultVO : ResultVO
    {
        /// <summary>
        /// 测试出参
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            StringBuilder buffer = new StringBuilder();
            buffer.Append("<RETCODE>" + this.RETCODE + "</RETCODE>");
            buffer.Append("<MESSAGE>" + this.MESSAGE + "</MESSAGE>");
            return buffer.ToString();
        }
    }
}
