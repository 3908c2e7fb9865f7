/*
 * Carries the common result of the warehouse query. It adds no fields, and ToString renders only
 * the inherited RETCODE and MESSAGE as tags.
 */
using System;
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using UtilCommon;

namespace IssueProtocol.Zenvovel.VO.IssueResultVO.IssueOperateResultVO
{
    /// <summary>
    /// 仓库查询返回公用数据包
    /// </summary>
    public class IssueWarehouseQueryResultVO : ResultVO
    {
        /// <summary>
        /// 返回参数字符串主键
        /// </summary>
        /// <returns></returns>
        public override String ToString()
        {
            StringBuilder sb = new StringBuilder();
            // The response ToString appends this text right after its header line, so the two tags
            // appear first in the dump.
            sb.Append("<RETCODE>" + RETCODE + "</RETCODE>");
            sb.Append("<MESSAGE>" + MESSAGE + "</MESSAGE>");
            return sb.ToString();
        }
    }
}
