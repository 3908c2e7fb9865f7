/*
 * Produces a short tagged fragment holding the inherited RETCODE, followed by the inherited
 * MESSAGE, whenever this object is converted to text.
 */
namespace BillProtocol.Zenvovel.VO.SaleResultVO
{
	using System.Text;

	using CommunicateInterface.Zenvovel.VO.XmlVO;

	public class SaleTaxQueryResultVO : ResultVO
    {
        public override string ToString()
        {
            var builder = new StringBuilder();
            // Each element is built by concatenation, so a null value contributes an empty string.
            builder.Append("<RETCODE>" + RETCODE + "</RETCODE>");
            builder.Append("<MESSAGE>" + MESSAGE + "</MESSAGE>");
            return builder.ToString();
        }
    }
}
