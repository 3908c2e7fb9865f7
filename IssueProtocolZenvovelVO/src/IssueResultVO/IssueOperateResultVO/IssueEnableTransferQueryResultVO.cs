/*
 * Carries the common result of the transferable quantity query. It adds no fields of its own;
 * ToString renders only the inherited RETCODE and MESSAGE.
 */
using System;
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using UtilCommon;

namespace IssueProtocol.Zenvovel.VO.IssueResultVO.IssueOperateResultVO
{
    /// <summary>
    /// 可过户量查询结果集
    /// </summary>
    public class IssueEnableTransferQueryResultVO : ResultVO
    {
        /// <summary>
        /// 返回参数字符串主键
        /// </summary>
        /// <returns></returns>
        public override String ToString()
        {
            StringBuilder sb = new StringBuilder();
            // Values are written as they stand; for example, RETCODE 0 and MESSAGE "ok" give
            // "<RETCODE>0</RETCODE><MESSAGE>ok</MESSAGE>".
            sb.Append("<RETCODE>" + RETCODE + "</RETCODE>");
            sb.Append("<MESSAGE>" + MESSAGE + "</MESSAGE>");
            return sb.ToString();
        }
    }
}
