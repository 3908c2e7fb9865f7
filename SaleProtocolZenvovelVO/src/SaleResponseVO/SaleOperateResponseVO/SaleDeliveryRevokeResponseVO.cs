/*
 * Holds the single RESULT of the reply to revoking a delivery application, exposed read-only, and
 * ToString renders it as text under a protocolName header.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using SaleProtocol.Zenvovel.VO.SaleResultVO.SaleOperateResultVO;

namespace SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO
{
    /// <summary>
    /// <para>撤销提货申请Response</para>
    /// </summary>
    public class SaleDeliveryRevokeResponseVO : ResponseVO
    {
        /// <summary>
        /// <para>构造函数</para>
        /// </summary>
        public SaleDeliveryRevokeResponseVO() { }

        /// <summary>
        /// <para><撤销提货申请信息Result层></para>
        /// </summary>
        private SaleDeliveryRevokeResultVO RESULT;

        /// <summary>
        /// <para><撤销提货申请信息Result层></para>
        /// </summary>
        public SaleDeliveryRevokeResultVO Result
        {
            get { return RESULT; }
        }

        /// <summary>
        /// Appends the header and RESULT's own text; if RESULT is null the literal marker is
        /// appended instead, so printing never depends on a filled result.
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
            // protocolName becomes "issue_delivery_revoke", the enum member's name.
            protocolName = EProtocolName.issue_delivery_revoke.ToString();
        }
    }
}
