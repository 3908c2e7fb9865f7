/*
 * Holds the single RESULT of the reply giving the count of usable numbers within a range, exposed
 * read-only, and ToString renders it as text under a protocolName header.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using SaleProtocol.Zenvovel.VO.SaleResultVO.SaleOperateResultVO;

namespace SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO
{
    /// <summary>
    /// <para>获取可以用的区间内编号数量Response</para>
    /// </summary>
    public class SaleGetSelectnumResponseVO : ResponseVO
    {
        /// <summary>
        /// <para>构造函数</para>
        /// </summary>
        public SaleGetSelectnumResponseVO() { }

        /// <summary>
        /// <para><获取可以用的区间内编号数量信息Result层></para>
        /// </summary>
        private SaleGetSelectnumResultVO RESULT;

        /// <summary>
        /// <para><获取可以用的区间内编号数量信息Result层></para>
        /// </summary>
        public SaleGetSelectnumResultVO Result
        {
            get { return RESULT; }
        }

        /// <summary>
        /// Appends the header and RESULT's own text; if RESULT is null the literal marker is
        /// written instead, so printing needs no filled result.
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
            // protocolName becomes "issueget_selectnum", the enum member's name.
            protocolName = EProtocolName.issueget_selectnum.ToString();
        }
    }
}
