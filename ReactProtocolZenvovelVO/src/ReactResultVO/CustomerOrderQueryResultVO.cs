/*
 * Renders a personal order query result as two tags, RETCODE then MESSAGE, taken as they stand
 * from the inherited ResultVO.
 */
using CommunicateInterface.Zenvovel.VO.XmlVO;
namespace ReactProtocol.Zenvovel.VO.ReactResultVO
{
    public class CustomerOrderQueryResultVO : ResultVO
    {
        override public string ToString()
        {
            System.Text.StringBuilder builder = new System.Text.StringBuilder();

            builder.Append("<RETCODE>" + RETCODE + "</RETCODE>");
            builder.Append("<MESSAGE>" + MESSAGE + "</MESSAGE>");

            return builder.ToString();
        }
    }
}
