/*
 * Result object for a confirmation reply. ToString writes the inherited RETCODE and then MESSAGE
 * as XML-style elements, and the class adds no fields of its own.
 */
using System.Text;

using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace SaleProtocol.Zenvovel.VO.SaleResultVO.SaleOperateResultVO
{
    /// <summary>
    /// 承兑买家配货确认返回结果
    /// </summary>
    public class SaleRatioassignSureResultVO : ResultVO
    {

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("<RETCODE>" + this.RETCODE + "</RETCODE>");
            sb.Append("<MESSAGE>" + this.MESSAGE + "</MESSAGE>");

            return sb.ToString();
        }
    }
}
