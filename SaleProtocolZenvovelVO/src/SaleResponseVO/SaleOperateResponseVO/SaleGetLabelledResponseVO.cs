/*
 * Holds the single RESULT of the reply carrying range labels, readable only through a getter, and
 * ToString renders it as text under a protocolName header.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using SaleProtocol.Zenvovel.VO.SaleResultVO.SaleOperateResultVO;

namespace SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO
{
    /// <summary>
    /// <para>获取区间标号Response</para>
    /// </summary>
    public class SaleGetLabelledResponseVO : ResponseVO
    {
        /// <summary>
        /// <para>构造函数</para>
        /// </summary>
        public SaleGetLabelledResponseVO() { }

        /// <summary>
        /// <para><获取区间标号信息Result层></para>
        /// </summary>
        private SalegetLabelledResultVO RESULT;

        /// <summary>
        /// <para><获取区间标号信息Result层></para>
        /// </summary>
        public SalegetLabelledResultVO Result
        {
            get { return RESULT; }
        }

        /// <summary>
        /// Appends the header and RESULT's own text; a null RESULT prints the literal marker
        /// instead, so an empty response can still be dumped.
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
            // protocolName becomes "issueget_labelled", the enum member's name.
            protocolName = EProtocolName.issueget_labelled.ToString();
        }
    }
}
