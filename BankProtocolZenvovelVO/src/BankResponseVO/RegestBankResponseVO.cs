/*
 * Holds the reply to a market account registration as one RegestBankResultVO in RESULT, exposed
 * read-only. ToString writes a banner with the protocol name and then the result's text, or a
 * marker when it is null.
 */
using System.Text;

using CommunicateInterface.Zenvovel.VO.XmlVO;

using BankProtocol.Zenvovel.VO.BankResultVO;

namespace BankProtocol.Zenvovel.VO.BankResponseVO
{
    /// <summary>
    /// 市场注册账户接口响应VO
    /// </summary>
    public class RegestBankResponseVO : ResponseVO
    {
        /// <summary>
        /// 返回的业务结果
        /// </summary>
        private RegestBankResultVO RESULT;

        /// <summary>
        /// 返回的业务结果
        /// </summary>
        public RegestBankResultVO Result
        {
            get
            {
                return RESULT;
            }
        }

        protected override void SetProtocolName()
        {
            // ToString uses this name in its banner.
            protocolName = EProtocolName.regest_bank.ToString();
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("##########" + protocolName + "##########\r\n");
            if (RESULT != null)
            {
                sb.Append(RESULT.ToString());
            }
            else
            {
                // The marker stands in for the null RESULT so ToString does not dereference it.
                sb.Append("RESULT为null");
            }
            return sb.ToString();
        }
    }
}
