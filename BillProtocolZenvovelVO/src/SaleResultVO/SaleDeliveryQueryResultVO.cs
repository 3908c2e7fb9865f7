/*
 * ToString emits the inherited RETCODE and MESSAGE values as adjacent tagged elements, in that
 * order, with no enclosing root element.
 */
namespace BillProtocol.Zenvovel.VO.SaleResultVO
{
	using CommunicateInterface.Zenvovel.VO.XmlVO;
	using System.Text;

	public class SaleDeliveryQueryResultVO : ResultVO
    {
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("<RETCODE>" + RETCODE + "</RETCODE>");
            // A null MESSAGE still yields both tags, with nothing between them.
            builder.Append("<MESSAGE>" + MESSAGE + "</MESSAGE>");
            return builder.ToString();
        }
    }
}
