/*
 * Overrides ToString to produce a two-element text fragment, RETCODE first and then MESSAGE, each
 * value wrapped in its own tag.
 */
namespace BillProtocol.Zenvovel.VO.SaleResultVO
{
	using CommunicateInterface.Zenvovel.VO.XmlVO;
    using System.Text;

	public class DeliveryRevokeResultVO : ResultVO
    {
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            // A null RETCODE concatenates as empty, giving "<RETCODE></RETCODE>".
            builder.Append("<RETCODE>" + RETCODE + "</RETCODE>");
            builder.Append("<MESSAGE>" + MESSAGE + "</MESSAGE>");
            return builder.ToString();
        }
    }
}
