/*
 * Holds the single RESULT of the reply confirming a delivery application, exposed only through a
 * getter, and ToString renders it as text under a protocolName header.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using SaleProtocol.Zenvovel.VO.SaleResultVO.SaleOperateResultVO;

namespace SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO
{
    /// <summary>
    /// <para>申请提货确认Response</para>
    /// </summary>
    public class SaleDeliverySureResponseVO : ResponseVO
    {
        /// <summary>
        /// <para>构造函数</para>
        /// </summary>
        public SaleDeliverySureResponseVO() { }

        /// <summary>
        /// <para><申请提货确认信息Result层></para>
        /// </summary>
        private SaleDeliverySureResultVO RESULT;

        /// <summary>
        /// <para><申请提货确认信息Result层></para>
        /// </summary>
        public SaleDeliverySureResultVO Result
        {
            get { return RESULT; }
        }

        /// <summary>
        /// Appends the header and RESULT's own text; a null RESULT gives the literal marker, so an
        /// empty response still prints.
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
            // protocolName becomes "issue_delivery_sure", the enum member's name.
            protocolName = EProtocolName.issue_delivery_sure.ToString();
        }
    }
}
