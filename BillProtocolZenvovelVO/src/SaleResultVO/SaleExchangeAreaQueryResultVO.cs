/*
 * Returns a fragment of two tagged elements built from the base class's RETCODE and MESSAGE, for
 * example "<RETCODE>x</RETCODE><MESSAGE>y</MESSAGE>".
 */
namespace BillProtocol.Zenvovel.VO.SaleResultVO
{
	using CommunicateInterface.Zenvovel.VO.XmlVO;
	using System.Text;

	public class SaleExchangeAreaQueryResultVO : ResultVO
    {
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            // Tag order is fixed: RETCODE always precedes MESSAGE.
            builder.Append("<RETCODE>" + RETCODE + "</RETCODE>");
            builder.Append("<MESSAGE>" + MESSAGE + "</MESSAGE>");
            return builder.ToString();
        }
    }
}
