/*
 * The result held by WithdrawLossProfitResponseVO. It adds no fields, and its ToString shows only
 * the inherited RETCODE and MESSAGE as two tags.
 */
using CommunicateInterface.Zenvovel.VO.XmlVO;
using QuoteProtocol.Zenvovel.VO.QuoteResultCollectionVO;
namespace QuoteProtocol.Zenvovel.VO.QuoteResultVO
{
    public class WithdrawLossProfitResultVO : ResultVO
    {
        public override string ToString()
        {
            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            builder.Append("<RETCODE>" + RETCODE + "</RETCODE>");
            builder.Append("<MESSAGE>" + MESSAGE + "</MESSAGE>");
            return builder.ToString();
        }
    }
}
