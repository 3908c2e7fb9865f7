/*
 * Builds the account info query request from a user account and a session ID. It names itself with
 * the account_info_query protocol, asks for the secure URL and supplies an empty
 * AccountInfoQueryResponseVO for the reply. The session ID is kept as text and converted to and
 * from long through its property.
 */
using System.Text;

using CommunicateInterface.Zenvovel.VO.XmlVO;
using UtilCommon;

using BankProtocol.Zenvovel.VO.BankResponseVO;

namespace BankProtocol.Zenvovel.VO.BankRequestVO
{
    /// <summary>
    /// 用户账户信息查询接口请求VO
    /// </summary>
    public class AccountInfoQueryRequestVO : RequestVO
    {
        /// <summary>
        /// 用户账号
        /// </summary>
        private string U;

        /// <summary>
        /// 会话标识
        /// </summary>
        private string SI;

        /// <summary>
        /// 用户账号
        /// </summary>
        public string UserID
        {
            get
            {
                return U;
            }
            set
            {
                U = value;
            }
        }

        /// <summary>
        /// 会话标识
        /// </summary>
        public long SessionID
        {
            get
            {
                // SI "123" reads as 123, and setting 123 stores "123", so the value round-trips as
                // its decimal text.
                return ConvertType.StrToLong(SI);
            }
            set
            {
                SI = value.ToString();
            }
        }

        protected override void SetProtocolName()
        {
            // ToString reads protocolName for its banner, so the banner shows the name stored
            // here.
            protocolName = EProtocolName.account_info_query.ToString();
        }

        /// <summary>
        /// 是否使用安全端口（https）完成交互
        /// </summary>
        /// <returns></returns>
        public override bool IsSafeCommunicateUrl()
        {
            // Returns true no matter what the fields hold.
            return true;
        }

        public override ResponseVO GetResponseVO()
        {
            // Returns a new, empty response object on each call, so two calls never share one
            // instance.
            return new AccountInfoQueryResponseVO();
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            // The \r\n ends the banner line, and the tags follow on the next line with no
            // separators between them.
            sb.Append("##########" + protocolName + "##########\r\n");
            sb.Append("<U>" + U + "</U>");
            sb.Append("<SI>" + SI + "</SI>");
            return sb.ToString();
        }
    }
}
