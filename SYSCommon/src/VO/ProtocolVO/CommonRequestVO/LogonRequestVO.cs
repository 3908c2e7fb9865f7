/*
 * Carries the logon request. It holds the user ID in U and the password in P, DES-encrypted as
 * soon as it is set, and pairs the request with a LogonResponseVO under the protocol name "logon".
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using SYSCommon.VO.ProtocolVO.CommonResponseVO;

namespace SYSCommon.VO.ProtocolVO.CommonRequestVO
{
    /// <summary>
    /// 登录请求VO
    /// </summary>
    public class LogonRequestVO : RequestVO
    {
        /// <summary>
        /// 用户ID
        /// </summary>
        private string U;

        /// <summary>
        /// 密码（DES加密）
        /// </summary>
        private string P;

        /// <summary>
        /// 用户ID
        /// </summary>
        public string UserID
        {
            get { return U; }
            set { U = value; }
        }

        /// <summary>
        /// 密码
        /// </summary>
        public string Password
        {
            // The property is write-only; the plain password is never stored, only the result of
            // the DES call.
            set { P = Crypt.Util.DESCrypt.Encrypt(value); }
        }

        public override ResponseVO GetResponseVO()
        {
            // Each call returns a new, empty response of the matching type.
            return new LogonResponseVO();
        }

        public override bool IsSafeCommunicateUrl()
        {
            return true;
        }

        protected override void SetProtocolName()
        {
            protocolName = "logon";
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("##########" + protocolName + "##########\r\n");
            sb.Append("<U>" + U + "</U>");
            // Only the header and U are written; P is left out.
            return sb.ToString();
        }
    }
}
