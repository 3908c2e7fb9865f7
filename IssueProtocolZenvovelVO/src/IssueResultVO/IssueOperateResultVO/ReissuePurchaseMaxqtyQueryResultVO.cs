/*
 * Carries the common result of the entrusted quantity query. It extends the inherited RETCODE and
 * MESSAGE with one raw string, MAQ, which is exposed as a long through MaxQty. ToString writes all
 * three as tags.
 */
using System;
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace IssueProtocol.Zenvovel.VO.IssueResultVO.IssueOperateResultVO
{
    /// <summary>
    /// 代投受托量查询返回公用数据包
    /// </summary>
    public class ReissuePurchaseMaxqtyQueryResultVO : ResultVO
    {
        /// <summary>
        /// 委托量
        /// </summary>
        private String MAQ;

        /// <summary>
        /// 委托量
        /// </summary>
        public long MaxQty
        {
            // MAQ is parsed on every read. It starts as null, and the parsing rules belong to
            // UtilCommon.ConvertType.
            get { return UtilCommon.ConvertType.StrToLong(MAQ); }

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
            // The raw string is written rather than the parsed number; an unset MAQ renders as
            // "<MAQ></MAQ>".
            sb.Append("<MAQ>" + MAQ + "</MAQ>");
            return sb.ToString();
        }

    }
}
