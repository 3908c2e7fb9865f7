/*
 * Models the reply for protocol sysstatus_query, exposing one SystemStatusQueryResultVO through a
 * read-only property. ToString writes a protocol header and then the result text, or a marker when
 * no result is set.
 */
using System.Text;

using CommunicateInterface.Zenvovel.VO.XmlVO;
using IssueProtocol.Zenvovel.VO.IssueResultVO.IssueTradeResultVO;

namespace IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueTradeResponseVO
{
    /// <summary>
    /// 系统状态查询响应VO
    /// </summary>
    public class SystemStatusQueryResponseVO:ResponseVO
    {
        /// <summary>
        /// 系统状态查询结果
        /// </summary>
        private SystemStatusQueryResultVO RESULT;

        /// <summary>
        /// 系统状态查询结果
        /// </summary>
        public SystemStatusQueryResultVO Result
        {
            // Getter only; RESULT is never assigned in this class.
            get { return RESULT; }
        }

        /// <summary>
        /// 打印测试方法
        /// </summary>
        /// <returns>响应vo包含的表单的字符串信息</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("##########" + this.protocolName + "##########\r\n");

            // The null branch keeps ToString from throwing and prints "RESULT为null" instead.
            if (RESULT != null)
            {
                sb.Append(RESULT.ToString());
            }
            else
            {
                sb.Append("RESULT为null");
            }

            return sb.ToString();
        }

        /// <summary>
        /// 设置协议名称
        /// </summary>
        protected override void SetProtocolName()
        {
            // Sets protocolName to sysstatus_query.
            this.protocolName = EProtocolName.sysstatus_query.ToString();
        }
    }
}
