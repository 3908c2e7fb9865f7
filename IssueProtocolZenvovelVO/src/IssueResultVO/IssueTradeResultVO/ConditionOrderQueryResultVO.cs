/*
 * Carries the common result of the conditional order query: a totals object and a load time
 * string, both read-only. UpdateTime converts the string to a long on every read. ToString returns
 * an empty string, so a response that shows this result writes nothing for it, not even RETCODE.
 */
using System;
using UtilCommon;
using CommunicateInterface;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueTradeResultCollectionVO;

namespace IssueProtocol.Zenvovel.VO.IssueResultVO.IssueTradeResultVO
{
    /// <summary>
    /// 条件单查询返回包
    /// </summary>
    public class ConditionOrderQueryResultVO : ResultVO
    {        
        /// <summary>
        /// 总数量包TOTALROW
        /// </summary>
        private ConditionOrderTotalVO TOTALROW;
        /// <summary>
        /// 数据加载时间
        /// </summary>
        private String UT;

        public ConditionOrderTotalVO TotalRow
        {
            get { return TOTALROW; }
        }

        /// <summary>
        /// The load time is exposed as a long here, while OrderQueryResultVO exposes its UT as
        /// text.
        /// </summary>
        public long UpdateTime
        {
            get { return UtilCommon.ConvertType.StrToLong(UT); }
        }

        /// <summary>
        /// 返回参数字符串主键
        /// </summary>
        /// <returns></returns>
        public override String ToString()
        {
            // The result is always "", regardless of field values.
            return "";
        }
    }
}
