/*
 * Carries the common result of the order query: the inherited RETCODE and MESSAGE, plus a record
 * count and a load time kept as raw strings. TotalRecord parses the count to a long on each read,
 * and UpdateTime returns its text unchanged. ToString writes all four in a fixed tag order.
 */
using System;
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using UtilCommon;

namespace IssueProtocol.Zenvovel.VO.IssueResultVO.IssueTradeResultVO
{
    /// <summary>
    /// 委托查询返回公用数据包
    /// </summary>
    public class OrderQueryResultVO : ResultVO
    {
        /// <summary>
        /// 最大记录条数
        /// </summary>
        private String TC;
        /// <summary>
        /// 数据加载时间
        /// </summary>
        private String UT;


        public long TotalRecord
        {
            // ConvertType resolves through the UtilCommon using directive; the count is parsed
            // again on every read.
            get { return ConvertType.StrToLong(TC); }
        }

        public String UpdateTime
        {
            // Returned as received; no conversion is done, unlike the conditional order result.
            get { return UT; }
        }

        /// <summary>
        /// 返回参数字符串主键
        /// </summary>
        /// <returns></returns>
        public override String ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<RETCODE>" + RETCODE + "</RETCODE>");
            sb.Append("<MESSAGE>" + MESSAGE + "</MESSAGE>");
            // The tag order is RETCODE, MESSAGE, TC, UT; unset TC and UT are null and render as
            // empty pairs, e.g. "<TC></TC>".
            sb.Append("<TC>" + TC + "</TC>");
            sb.Append("<UT>" + UT + "</UT>");
            return sb.ToString();
        }
    }
}
