/*
 * Holds the reply to an account info query as one AccountInfoQueryResultVO in RESULT, exposed
 * read-only. ToString writes a banner with the protocol name followed by the result's own text.
 */
using System.Text;

using CommunicateInterface.Zenvovel.VO.XmlVO;

using BankProtocol.Zenvovel.VO.BankResultVO;

namespace BankProtocol.Zenvovel.VO.BankResponseVO
{
    /// <summary>
    /// 用户账户信息查询接口响应VO
    /// </summary>
    public class AccountInfoQueryResponseVO : ResponseVO
    {
        /// <summary>
        /// 返回的业务结果
        /// </summary>
        private AccountInfoQueryResultVO RESULT;

        /// <summary>
        /// 返回的业务结果
        /// </summary>
        public AccountInfoQueryResultVO Result
        {
            get
            {
                return RESULT;
            }
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.account_info_query.ToString();
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("##########" + protocolName + "##########\r\n");
            // A null RESULT is written as the literal marker RESULT为null instead of being
            // dereferenced.
            if (RESULT != null)
            {
                sb.Append(RESULT.ToString());
            }
            else
            {
                sb.Append("RESULT为null");
            }
            return sb.ToString();
        }
    }
}
