/*
 * Adds no fields to the common result. ToString writes only the inherited RETCODE and MESSAGE as
 * tags, in that order.
 */
using CommunicateInterface.Zenvovel.VO.XmlVO;
using System.Text;
using UtilCommon;

namespace IssueProtocol.Zenvovel.VO.IssueResultVO.IssueOperateResultVO
{
    public class IssueSpecassignOrderQueryResultVO : ResultVO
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
