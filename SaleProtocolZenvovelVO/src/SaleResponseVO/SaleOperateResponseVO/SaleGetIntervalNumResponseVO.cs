/*
 * Holds the single RESULT of the reply giving the number of range labels, exposed read-only, and
 * ToString renders it as text under a protocolName header.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using SaleProtocol.Zenvovel.VO.SaleResultVO.SaleOperateResultVO;

namespace SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO
{
    /// <summary>
    /// <para>获得区间标号数量Response</para>
    /// </summary>
    public class SaleGetIntervalNumResponseVO : ResponseVO
    {
        /// <summary>
        /// <para>构造函数</para>
        /// </summary>
        public SaleGetIntervalNumResponseVO() { }

        /// <summary>
        /// <para><获得区间标号数量信息Result层></para>
        /// </summary>
        private SalegetIntervalNumResultVO RESULT;

        /// <summary>
        /// <para><获得区间标号数量信息Result层></para>
        /// </summary>
        public SalegetIntervalNumResultVO Result
        {
            get { return RESULT; }
        }

        /// <summary>
        /// Appends the header and RESULT's own text; when RESULT is null the literal marker is
        /// appended instead, so printing does not fail on an unfilled response.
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
            // protocolName becomes "issueget_interval_num", the enum member's name.
            protocolName = EProtocolName.issueget_interval_num.ToString();
        }
    }
}
