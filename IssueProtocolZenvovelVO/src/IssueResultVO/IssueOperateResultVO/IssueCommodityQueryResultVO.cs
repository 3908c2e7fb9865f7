/*
 * Result for a commodity query that adds no fields to ResultVO; ToString prints the inherited
 * RETCODE and MESSAGE inside tags.
 */
using System.Text;

using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace IssueProtocol.Zenvovel.VO.IssueResultVO.IssueOperateResultVO
{
    /// <summary>
    /// 现货商品查询返回结果
    /// </summary>
    public class IssueCommodityQueryResultVO : ResultVO
    {

        /// <summary>
        /// The return code is printed before the message.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("<RETCODE>" + this.RETCODE + "</RETCODE>");
            sb.Append("<MESSAGE>" + this.MESSAGE + "</MESSAGE>");

            return sb.ToString();
        }
    }
}
