/*
 * Represents the reply for protocol conditionorder_query, exposing a summary result and a result
 * list through read-only properties. Its ToString returns an empty string, so it prints neither
 * the header nor the content.
 */
using CommunicateInterface.Zenvovel.VO.XmlVO;
using IssueProtocol.Zenvovel.VO.IssueResultVO.IssueTradeResultVO;
using IssueProtocol.Zenvovel.VO.IssueResultListVO.IssueTradeResultListVO;

namespace IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueTradeResponseVO
{
    /// <summary>
    /// 条件单查询响应VO
    /// </summary>
    public class ConditionOrderQueryResponseVO:ResponseVO
    {
        /// <summary>
        /// 查询结果
        /// </summary>
        private ConditionOrderQueryResultVO RESULT;
        /// <summary>
        /// 查询结果列表
        /// </summary>
        private ConditionOrderQueryResultListVO RESULTLIST;

        /// <summary>
        /// 查询结果
        /// </summary>
        public ConditionOrderQueryResultVO Result
        {
            // There is no setter, and no code in this class assigns RESULT or RESULTLIST.
            get { return RESULT; }
        }

        /// <summary>
        /// 查询结果列表
        /// </summary>
        public ConditionOrderQueryResultListVO ResultList
        {
            get { return RESULTLIST; }
        }

        /// <summary>
        /// 打印测试方法
        /// </summary>
        /// <returns>响应vo包含的表单的字符串信息</returns>
        public override string ToString()
        {
            // Returns "" regardless of state, so logging this response produces no text.
            return "";
        }

        /// <summary>
        /// 设置协议名称
        /// </summary>
        protected override void SetProtocolName()
        {
            // Sets protocolName to conditionorder_query.
            this.protocolName = EProtocolName.conditionorder_query.ToString();
        }
    }
}
