/*
 * Response for the order_wd protocol that wraps one OrderWithDrawResultVO and prints it, or a null
 * marker, under the protocol header.
 */
using CommunicateInterface.Zenvovel.VO.XmlVO;
using IssueProtocol.Zenvovel.VO.IssueResultVO.IssueTradeResultVO;
using System.Text;

namespace IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueTradeResponseVO
{
    public class OrderWithDrawResponseVO : ResponseVO
    {
        /// <summary>
        /// 委托撤单结果信息
        /// </summary>
        private OrderWithDrawResultVO RESULT;
        /// <summary>
        /// Only a getter exists, so RESULT cannot be replaced through this property.
        /// </summary>
        public OrderWithDrawResultVO Result
        {
            get { return RESULT; }
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("##########" + protocolName + "##########\r\n");
            // A null RESULT yields the literal RESULT为null after the header rather than an
            // exception.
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

        protected override void SetProtocolName()
        {
            // protocolName becomes order_wd.
            this.protocolName = EProtocolName.order_wd.ToString();
        }
    }
}
