/*
 * Holds the reply to a delivery withdrawal as one read-only result. SetProtocolName uses the
 * delivery_withdraw name, and ToString prints that header followed by the result's text, or a
 * placeholder when the result is null.
 */
using System;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using ReactProtocol.Zenvovel.VO.ReactResultVO;
namespace ReactProtocol.Zenvovel.VO.ReactResponseVO
{
    public class DeliveryWithDrawResponseVO : ResponseVO
    {

        /// <summary>
        /// This class never assigns the field, so ToString guards against it being null.
        /// </summary>
        private DeliveryWithDrawResultVO RESULT;
        public DeliveryWithDrawResultVO Result
        {
            get { return RESULT; }
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.delivery_withdraw.ToString();
        }

        override public String ToString()
        {
            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            builder.Append("##########" + protocolName + "##########\r\n");
            if (RESULT != null)
            {
                builder.Append(RESULT.ToString());
            }
            else
            {
                builder.Append("RESULT为null");
            }

            return builder.ToString();
        }
    }
}
