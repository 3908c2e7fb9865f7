/*
 * Represents the order_dlvr response: one result object, read through Result, and no row list.
 * ToString writes the protocol name banner and then the result.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using TimebargainProtocol.Zenvovel.VO.TimebargainResultVO.TimebargainDeliveryResultVO;

namespace TimebargainProtocol.Zenvovel.VO.TimebargainResponseVO.TimebargainDeliveryResponseVO
{
    /// <summary>
    /// 交收委托响应VO
    /// </summary>
    public class OrderDeliveryResponseVO : ResponseVO
    {
        private OrderDeliveryResultVO RESULT;

        public OrderDeliveryResultVO Result
        {
            get { return RESULT; }
        }

        /// <summary>
        /// 设置协议名称
        /// </summary>
        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.order_dlvr.ToString();
        }

        public override string ToString()
        {
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("##########" + protocolName + "##########\r\n");
            // If the result is null, the fixed text RESULT为null takes its place. A response with
            // nothing in it still renders as the banner plus that marker.
            if (RESULT != null)
            {
                stringBuilder.Append(RESULT.ToString());
            }
            else
            {
                stringBuilder.Append("RESULT为null");
            }
            return stringBuilder.ToString();
        }
    }
}
