/*
 * Builds the request that edits a user's basic data: account, session, user type, document type,
 * document number and account name. The document number setter stores the DESCrypt-encrypted form,
 * so CardID's getter returns ciphertext; every other field is kept as given, and the session ID
 * goes through its decimal text. The request names itself change_userinfo, asks for the secure URL
 * and supplies an empty ChangeUserInfoResponseVO for the reply.
 */
using System.Text;

using CommunicateInterface.Zenvovel.VO.XmlVO;
using UtilCommon;

using BankProtocol.Zenvovel.VO.BankResponseVO;

namespace BankProtocol.Zenvovel.VO.BankRequestVO
{
    /// <summary>
    /// 编辑用户基本信息接口请求VO
    /// </summary>
    public class ChangeUserInfoRequestVO : RequestVO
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
        /// 用户类型
        /// </summary>
        private string UT;

        /// <summary>
        /// 证件类型
        /// </summary>
        private string CT;

        /// <summary>
        /// 证件号码
        /// </summary>
        private string IDC;

        /// <summary>
        /// 帐户名称
        /// </summary>
        private string CN;
         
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
                // Setting 88 stores "88" in SI and this getter parses it back to 88.
                return ConvertType.StrToLong(SI);
            }
            set
            {
                SI = value.ToString();
            }
        }

        /// <summary>
        /// 用户类型
        /// </summary>
        public string UserType
        {
            get
            {
                return UT;
            }
            set
            {
                // UT is stored unchanged; no check against known user types is done here.
                UT = value;
            }
        }

        /// <summary>
        /// 证件类型
        /// </summary>
        public string CardType
        {
            get
            {
                return CT;
            }
            set
            {
                // CT is stored unchanged.
                CT = value;
            }
        }

        /// <summary>
        /// 证件号码
        /// </summary>
        public string CardID
        {
            get
            {
                return IDC;
            }
            set
            {
                // Encrypts at assignment; assigning CardID's own getter value back would encrypt
                // the already encrypted text again.
                IDC = Crypt.Util.DESCrypt.Encrypt(value);
            }
        }

        /// <summary>
        /// 用户账号名称
        /// </summary>
        public string AccountName
        {
            get
            {
                return CN;
            }
            set
            {
                // CN is stored as given.
                CN = value;
            }
        }

        public override ResponseVO GetResponseVO()
        {
            // Each call returns a fresh, empty ChangeUserInfoResponseVO.
            return new ChangeUserInfoResponseVO();
        }

        /// <summary>
        /// 是否使用安全端口（https）完成交互
        /// </summary>
        /// <returns></returns>
        public override bool IsSafeCommunicateUrl()
        {
            return true;
        }

        protected override void SetProtocolName()
        {
            // The banner in ToString shows this name.
            protocolName = EProtocolName.change_userinfo.ToString();
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            // IDC is left out of the output, so the encrypted document number does not appear; U,
            // SI, UT, CT and CN follow the banner.
            sb.Append("##########" + protocolName + "##########\r\n");
            sb.Append("<U>" + U + "</U>");
            sb.Append("<SI>" + SI + "</SI>");
            sb.Append("<UT>" + UT + "</UT>");
            sb.Append("<CT>" + CT + "</CT>");
            sb.Append("<CN>" + CN + "</CN>");
            return sb.ToString();
        }
    }
}
