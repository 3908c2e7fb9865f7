/*
 * Holds the single RESULT of a delivery application reply, readable only through a getter, and
 * ToString renders it as text under a protocolName header.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using SaleProtocol.Zenvovel.VO.SaleResultVO.SaleOperateResultVO;

namespace SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO
{
    /// <summary>
    /// <para>申请提货Response</para>
    /// </summary>
    public class SaleDeliveryApplyResponseVO : ResponseVO
    {
        /// <summary>
        /// <para>构造函数</para>
        /// </summary>
        public SaleDeliveryApplyResponseVO() { }

        /// <summary>
        /// <para><申请提货信息Result层></para>
        /// </summary>
        private SaleDeliveryApplyResultVO RESULT;

        /// <summary>
        /// <para><申请提货信息Result层></para>
        /// </summary>
        public SaleDeliveryApplyResultVO Result
        {
            get { return RESULT; }
        }

        /// <summary>
        /// Appends the header and RESULT's own text; when RESULT is null the literal marker is
        /// appended instead, so ToString works on an unfilled response.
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
            // protocolName becomes "issue_delivery_apply", the enum member's name.
            protocolName = EProtocolName.issue_delivery_apply.ToString();
        }
    }
}
