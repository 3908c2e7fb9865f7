/*
 * Holds the single RESULT returned for a request to cancel a buy bid, exposed read-only, and
 * ToString turns it into a text block under a protocolName header.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using SaleProtocol.Zenvovel.VO.SaleResultVO.SaleOperateResultVO;

namespace SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO
{
    /// <summary>
    /// <para>撤销买标Response</para>
    /// </summary>
    public class SaleDeletepurchaseResponseVO : ResponseVO
    {
        /// <summary>
        /// <para>构造函数</para>
        /// </summary>
        public SaleDeletepurchaseResponseVO() { }

        /// <summary>
        /// <para><撤销买标信息Result层></para>
        /// </summary>
        private SaleDeletepurchaseResultVO RESULT = null;

        /// <summary>
        /// <para><撤销买标信息Result层></para>
        /// </summary>
        public SaleDeletepurchaseResultVO Result
        {
            get { return RESULT; }
        }

        /// <summary>
        /// Appends the header and then RESULT's own text; a null RESULT prints the literal marker
        /// instead, so ToString does not throw on an empty response.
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
            // protocolName becomes "trust_deletepurchase", the enum member's name.
            protocolName = EProtocolName.trust_deletepurchase.ToString();
        }
    }
}
