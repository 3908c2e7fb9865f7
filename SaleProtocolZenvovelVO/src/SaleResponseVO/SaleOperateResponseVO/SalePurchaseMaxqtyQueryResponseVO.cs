/*
 * Holds the single RESULT of the reply to the maximum buy-quantity query, exposed read-only, and
 * ToString renders it as text beneath a protocolName header.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using SaleProtocol.Zenvovel.VO.SaleResultVO.SaleOperateResultVO;

namespace SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO
{
    /// <summary>
    /// <para>买标服务器Response</para>
    /// </summary>
    public class SalePurchaseMaxqtyQueryResponseVO : ResponseVO
    {
        /// <summary>
        /// <para>构造函数</para>
        /// </summary>
        public SalePurchaseMaxqtyQueryResponseVO() { }

        /// <summary>
        /// <para><买标服务器信息Result层></para>
        /// </summary>
        private SalePurchaseMaxqtyQueryResultVO RESULT = null;

        /// <summary>
        /// <para><买标服务器信息Result层></para>
        /// </summary>
        public SalePurchaseMaxqtyQueryResultVO Result
        {
            get { return RESULT; }
        }

        /// <summary>
        /// Appends the header and RESULT's own text; when RESULT is null the literal marker takes
        /// its place, so an unfilled response still prints.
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
            // protocolName becomes "trust_purchase_maxqty_query", the enum member's name.
            protocolName = EProtocolName.trust_purchase_maxqty_query.ToString();
        }
    }

}
