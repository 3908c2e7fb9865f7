/*
 * Result of the reissue application query. It adds no fields, and its ToString writes only RETCODE
 * and MESSAGE from ResultVO.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace IssueProtocol.Zenvovel.VO.IssueResultVO.IssueOperateResultVO
{
    /// <summary>
    /// 重发申请单返回结果VO
    /// </summary>
    public class ReissueApplyQueryResultVO : ResultVO
    {
        /// <summary>
        /// RETCODE is written first and MESSAGE second, each wrapped in its own element.
        /// </summary>
        public override string ToString()
        {
            // 响应结果文本
            StringBuilder s = new StringBuilder();

            s.Append(@"<RETCODE>" + RETCODE + "</RETCODE>");
            s.Append(@"<MESSAGE>" + MESSAGE + "</MESSAGE>");
          
            return s.ToString();
        }
    }
}
