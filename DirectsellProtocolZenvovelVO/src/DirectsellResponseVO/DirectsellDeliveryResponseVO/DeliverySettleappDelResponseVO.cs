/*
 * Holds the single result of withdrawing a delivery settlement application, named by the
 * dlvr_settleapp_del protocol value. Result has only a getter, so callers cannot replace it.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using DirectsellProtocol.Zenvovel.VO.DirectsellResultVO.DirectsellDeliveryResultVO;

namespace DirectsellProtocol.Zenvovel.VO.DirectsellResponseVO.DirectsellDeliveryResponseVO
{
    /// <summary>
    /// 撤销交收申请响应VO
    /// </summary>
    public class DeliverySettleappDelResponseVO : ResponseVO
    {
        private DeliverySettleappDelResultVO RESULT;

        public DeliverySettleappDelResultVO Result
        {
            get { return RESULT; }
        }

        /// <summary>
        /// 设置协议名称
        /// </summary>
        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.dlvr_settleapp_del.ToString();
        }

        public override string ToString()
        {
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("##########" + protocolName + "##########\r\n");
            // A null RESULT gives a "RESULT为null" marker after the header instead of result text,
            // so the trace always has a body after the header line.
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
