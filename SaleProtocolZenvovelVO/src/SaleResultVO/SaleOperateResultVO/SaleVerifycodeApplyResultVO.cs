/*
 * Result object for an apply reply. ToString renders just the inherited RETCODE and MESSAGE as two
 * XML-style elements.
 */
namespace SaleProtocol.Zenvovel.VO.SaleResultVO.SaleOperateResultVO
{
    public class SaleVerifycodeApplyResultVO : CommunicateInterface.Zenvovel.VO.XmlVO.ResultVO
    {
        public override string ToString()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append("<RETCODE>" + RETCODE + "</RETCODE>");
            sb.Append("<MESSAGE>" + MESSAGE + "</MESSAGE>");
            return sb.ToString();
        }
    }
}
