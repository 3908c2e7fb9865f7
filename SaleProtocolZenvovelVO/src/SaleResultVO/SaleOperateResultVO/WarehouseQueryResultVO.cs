/*
 * Result object for a query reply that renders only the inherited RETCODE and MESSAGE. Its
 * ToString text has the same layout as that of SaleWarehouseQueryResultVO in the same namespace.
 */
using CommunicateInterface.Zenvovel.VO.XmlVO;
using System.Text;
using UtilCommon;

namespace SaleProtocol.Zenvovel.VO.SaleResultVO.SaleOperateResultVO
{
    /// <summary>
    /// 交割库查询结果包
    /// </summary>
    public class WarehouseQueryResultVO : ResultVO
    {
        /// <summary>
        /// 转换[RETCODE]、[MESSAGE]字段为Xml格式字符串。
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            StringBuilder st = new StringBuilder();

            st.Append("<RETCODE>" + RETCODE + "</RETCODE>");
            st.Append("<MESSAGE>" + MESSAGE + "</MESSAGE>");

            return st.ToString();
        }
    }
}
