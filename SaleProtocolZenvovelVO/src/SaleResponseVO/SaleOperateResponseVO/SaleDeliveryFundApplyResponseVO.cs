/*
 * Holds the single RESULT of a reply to a payment settlement application, exposed read-only, and
 * ToString renders it as text beneath a protocolName header.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using SaleProtocol.Zenvovel.VO.SaleResultVO.SaleOperateResultVO;

namespace SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO
{
    /// <summary>
    /// <para>货款结算申请Response</para>
    /// </summary>
    public class SaleDeliveryFundApplyResponseVO : ResponseVO
    {
        /// <summary>
        /// <para>构造函数</para>
        /// </summary>
        public SaleDeliveryFundApplyResponseVO() { }

        /// <summary>
        /// <para><货款结算申请信息Result层></para>
        /// </summary>
        private SaleDeliveryFundApplyResultVO RESULT;

        /// <summary>
        /// <para><货款结算申请信息Result层></para>
        /// </summary>
        public SaleDeliveryFundApplyResultVO Result
        {
            get { return RESULT; }
        }

        /// <summary>
        /// Appends the header and RESULT's own text; a null RESULT yields the literal marker, so an
        /// unfilled response can still be printed.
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
            // protocolName becomes "issue_delivery_fund_apply", the enum member's name.
            protocolName = EProtocolName.issue_delivery_fund_apply.ToString();
        }
    }
}
