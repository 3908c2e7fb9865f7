/*
 * Holds the reply for the orderx protocol as one read-only result object. ToString prints the
 * protocol name as a header, followed by the result's text, or a placeholder when the result is
 * null.
 */
using System;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using ReactProtocol.Zenvovel.VO.ReactResultVO;
namespace ReactProtocol.Zenvovel.VO.ReactResponseVO
{
    public class OrderXResponseVO : ResponseVO
    {

        /// <summary>
        /// This class never assigns the field, so it may still be null when ToString runs.
        /// </summary>
        private OrderXResultVO RESULT;
        public OrderXResultVO Result
        {
            get { return RESULT; }
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.orderx.ToString();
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
