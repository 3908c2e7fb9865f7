/*
 * Defines no data beyond ResultVO. ToString produces a two-element fragment, a RETCODE element
 * followed by a MESSAGE element, from the inherited values.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace SaleProtocol.Zenvovel.VO.SaleResultVO.SaleOperateResultVO
{
    /// <summary>
    /// 商品历史价格查询 结果VO
    /// </summary>
    public class SaleCommodityHispriceQueryResultVO : ResultVO
    {
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<RETCODE>" + RETCODE + "</RETCODE>");
            sb.Append("<MESSAGE>" + MESSAGE + "</MESSAGE>");
            return sb.ToString();
        }
    }
}
