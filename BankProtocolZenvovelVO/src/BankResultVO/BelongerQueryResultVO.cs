/*
 * Adds no fields to ResultVO. ToString writes only the base RETCODE and MESSAGE, each wrapped in
 * its own tags.
 */
namespace BankProtocol.Zenvovel.VO.BankResultVO
{
    using CommunicateInterface.Zenvovel.VO.XmlVO;
    using System.Text;

    public class BelongerQueryResultVO : ResultVO
    {
        public override string ToString()
        {
            return new StringBuilder().Append("<RETCODE>" + base.RETCODE + "</RETCODE>").Append("<MESSAGE>" + base.MESSAGE + "</MESSAGE>").ToString();
        }
    }
}
