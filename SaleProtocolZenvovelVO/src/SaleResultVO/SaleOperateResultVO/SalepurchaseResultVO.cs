/*
 * Result object for a reply with no fields of its own. ToString concatenates the inherited RETCODE
 * and MESSAGE into two adjacent XML-style elements, inserting the values as plain text.
 */
using CommunicateInterface.Zenvovel.VO.XmlVO;
using System.Text;
using UtilCommon;

namespace SaleProtocol.Zenvovel.VO.SaleResultVO.SaleOperateResultVO
{
    public class SalepurchaseResultVO : ResultVO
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
