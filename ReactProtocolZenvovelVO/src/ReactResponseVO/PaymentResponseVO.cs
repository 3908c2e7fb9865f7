/*
 * Holds the reply to a payment request as one result object, exposed read-only through Result.
 * SetProtocolName fills the inherited protocolName with payment. ToString prints that header, then
 * the result's text, or a placeholder when no result exists.
 */
#region
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using ReactProtocol.Zenvovel.VO.ReactResultVO;
#endregion

namespace ReactProtocol.Zenvovel.VO.ReactResponseVO
{
    public class PaymentResponseVO : ResponseVO
    {
        #region 响应字段
        private PaymentResultVO RESULT;
        #endregion

        #region 实体
        /// <summary>
        /// response的实体
        /// </summary>
        public PaymentResultVO Result
        {
            get { return RESULT; }
        }
        #endregion

        protected override void SetProtocolName()
        {
            this.protocolName = EProtocolName.payment.ToString();
        }

        public override string ToString()
        {
            StringBuilder stb = new StringBuilder();
            stb.Append("##########" + this.protocolName +
                       "##########\r\n");

            // A null RESULT is reported with the placeholder text instead of throwing.
            if (this.RESULT != null)
            {
                stb.Append(this.RESULT.ToString());
            }
            else
            {
                stb.Append("RESULT为null");
            }
            return stb.ToString();
        }
    }
}
