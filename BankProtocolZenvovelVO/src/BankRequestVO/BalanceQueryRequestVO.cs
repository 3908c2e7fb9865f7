/*
 * Builds the balance query request for one bank from the user account, bank ID, session ID and the
 * fund and bank passwords. The password setters store the DESCrypt-encrypted form, so the getters
 * return what Encrypt produced, not the text that was assigned. The request names itself
 * balance_query, asks for the secure URL and supplies an empty BalanceQueryResponseVO for the
 * reply.
 */
using System.Text;

using CommunicateInterface.Zenvovel.VO.XmlVO;
using UtilCommon;

using BankProtocol.Zenvovel.VO.BankResponseVO;

namespace BankProtocol.Zenvovel.VO.BankRequestVO
{
    /// <summary>
    /// 余额查询接口请求VO
    /// </summary>
    public class BalanceQueryRequestVO : RequestVO
    {
        /// <summary>
        /// 用户账号
        /// </summary>
        private string U;

        /// <summary>
        /// 银行识别码
        /// </summary>
        private string BI;

        /// <summary>
        /// 会话标识
        /// </summary>
        private string SI;

        /// <summary>
        /// 资金密码
        /// </summary>
        private string FP;

        /// <summary>
        /// 银行密码
        /// </summary>
        private string BP;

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
        /// 银行识别码
        /// </summary>
        public string BankID
        {
            get
            {
                return BI;
            }
            set
            {
                BI = value;
            }
        }

        /// <summary>
        /// 资金密码
        /// </summary>
        public string FundPassword
        {
            get
            {
                return FP;
            }
            set
            {
                // Encryption happens at assignment, so assigning the getter's result back would
                // encrypt it a second time.
                FP = Crypt.Util.DESCrypt.Encrypt(value);
            }
        }

        /// <summary>
        /// 银行密码
        /// </summary>
        public string BankPassword
        {
            get
            {
                return BP;
            }
            set
            {
                // BP is encrypted the same way at assignment; its getter hands back the encrypted
                // text.
                BP = Crypt.Util.DESCrypt.Encrypt(value);
            }
        }

        /// <summary>
        /// 会话标识
        /// </summary>
        public long SessionID
        {
            get
            {
                // Setting 5 stores "5"; the getter parses it back with ConvertType.StrToLong.
                return ConvertType.StrToLong(SI);
            }
            set
            {
                SI = value.ToString();
            }
        }

        public override ResponseVO GetResponseVO()
        {
            // Each call creates a fresh BalanceQueryResponseVO for the reply.
            return new BalanceQueryResponseVO();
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
            // This value is what the ToString banner shows.
            protocolName = EProtocolName.balance_query.ToString();
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            // FP and BP are left out, so only U, BI and SI follow the banner and no password text
            // appears in the output.
            sb.Append("##########" + protocolName + "##########\r\n");
            sb.Append("<U>" + U + "</U>");
            sb.Append("<BI>" + BI + "</BI>");
            sb.Append("<SI>" + SI + "</SI>");
            return sb.ToString();
        }
    }
}
