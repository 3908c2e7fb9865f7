/*
 * Holds the single RESULT of the reply to placing a buy bid, readable only through a getter, and
 * ToString renders it as text under a protocolName header.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using SaleProtocol.Zenvovel.VO.SaleResultVO.SaleOperateResultVO;

namespace SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO
{
    /// <summary>
    /// <para>买标Response</para>
    /// </summary>
    public class SalePurchaseResponseVO : ResponseVO
    {
        /// <summary>
        /// <para>构造函数</para>
        /// </summary>
        public SalePurchaseResponseVO() { }

        /// <summary>
        /// <para><买标信息Result层></para>
        /// </summary>
        private SalepurchaseResultVO RESULT;

        /// <summary>
        /// <para><买标信息Result层></para>
        /// </summary>
        public SalepurchaseResultVO Result
        {
            get { return RESULT; }
        }

        /// <summary>
        /// Appends the header and RESULT's own text; a null RESULT yields the literal marker, so
        /// printing never needs a filled result.
        /// </summary>
        public override string ToString()
        {
            StringBuilder info = new StringBuilder();
            info.Append("##########" + protocolName + "##########\r\n");
            if (RESULT != null)
            {
                info.Append(RESULT.ToString());
            }
            else
            {
                info.Append("RESULT为null");
            }
            return info.ToString();
        }

        protected override void SetProtocolName()
        {
            // protocolName becomes "trust_purchase", the enum member's name.
            protocolName = EProtocolName.trust_purchase.ToString();
        }
    }
}
