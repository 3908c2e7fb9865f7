/*
 * Holds the reply to a delivery application as one result object, exposed read-only through
 * Result. SetProtocolName fills the inherited protocolName with delivery_apply. ToString prints
 * that name as a header, followed by the result's own text, or a placeholder when no result is
 * present.
 */
#region
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using ReactProtocol.Zenvovel.VO.ReactResultVO;
#endregion

namespace ReactProtocol.Zenvovel.VO.ReactResponseVO
{
    public class DeliveryApplyResponseVO : ResponseVO
    {
        #region 响应字段
        private DeliveryApplyResultVO RESULT;
        #endregion

        #region 实体
        /// <summary>
        /// response的实体
        /// </summary>
        public DeliveryApplyResultVO Result
        {
            get { return RESULT; }
        }
        #endregion

        protected override void SetProtocolName()
        {
            this.protocolName = EProtocolName.delivery_apply.ToString();
        }

        public override string ToString()
        {
            StringBuilder stb = new StringBuilder();
            stb.Append("##########" + this.protocolName +
                       "##########\r\n");
            // A null RESULT yields the literal placeholder text instead of an exception, so
            // ToString can be called at any time.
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
