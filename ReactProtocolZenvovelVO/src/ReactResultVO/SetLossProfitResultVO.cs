/*
 * Gives the result of setting a stop-loss or take-profit its text form: the inherited RETCODE and
 * MESSAGE written as tags, nothing more.
 */
using System.Text;
using UtilCommon;
using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace ReactProtocol.Zenvovel.VO.ReactResultVO
{
    public class SetLossProfitResultVO : ResultVO
    {
        public override string ToString()
        {
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("<RETCODE>" + this.RETCODE + "</RETCODE>");
            stringBuilder.Append("<MESSAGE>" + this.MESSAGE + "</MESSAGE>");
            return stringBuilder.ToString();
        }
    }
}
