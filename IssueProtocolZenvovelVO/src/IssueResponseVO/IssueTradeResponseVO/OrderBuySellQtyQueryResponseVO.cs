/*
 * Represents the reply for protocol query_buyorsell_quantity, holding one
 * OrderBuySellQtyQueryResultVO. Unlike the other response classes shown, its Result has a public
 * setter, so callers can replace the result. ToString prints a protocol header and the result
 * text, or a marker when the result is null.
 */
using System.Text;

using CommunicateInterface.Zenvovel.VO.XmlVO;
using IssueProtocol.Zenvovel.VO.IssueResultVO.IssueTradeResultVO;
using IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueTradeRequestVO;


namespace IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueTradeResponseVO
{
    /// <summary>
    /// 冻结金（最优5挡）查询响应VO
    /// </summary>
    public class OrderBuySellQtyQueryResponseVO : ResponseVO
    {
        /// <summary>
        /// 查询结果
        /// </summary>
        private OrderBuySellQtyQueryResultVO RESULT;

        /// <summary>
        /// 查询结果
        /// </summary>
        public OrderBuySellQtyQueryResultVO Result
        {
            get { return RESULT; }
            // Allows assigning or replacing the result object, including setting it to null.
            set { this.RESULT = value; }
        }

        /// <summary>
        /// 打印测试方法
        /// </summary>
        /// <returns>响应vo包含的表单的字符串信息</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("##########" + this.protocolName + "##########\r\n");

            // When RESULT is null, the marker "RESULT为null" is printed instead of result text.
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
            // Uses query_buyorsell_quantity as the protocol name.
            this.protocolName = EProtocolName.query_buyorsell_quantity.ToString();
        }
    }
}
