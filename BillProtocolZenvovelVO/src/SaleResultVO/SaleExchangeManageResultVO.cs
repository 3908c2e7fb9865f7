/*
 * Serialises only RETCODE and MESSAGE into tagged text through ToString; other ResultVO members
 * are not written into the string.
 */
namespace BillProtocol.Zenvovel.VO.SaleResultVO
{
	using System.Text;
	using CommunicateInterface.Zenvovel.VO.XmlVO;

	public class SaleExchangeManageResultVO : ResultVO
    {
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            // Values are appended as-is, and a null value leaves that tag pair empty.
            builder.Append("<RETCODE>" + RETCODE + "</RETCODE>");
            builder.Append("<MESSAGE>" + MESSAGE + "</MESSAGE>");
            return builder.ToString();
        }
    }
}
