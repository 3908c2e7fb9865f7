/*
 * Builds a deposit request into one fund pool from the user account, session ID, bank ID, fund
 * pool ID, amount and the fund and bank passwords. Both password setters store the
 * DESCrypt-encrypted form, and the amount is stored as text but exposed as a double. The request
 * names itself in_funds, asks for the secure URL and supplies an empty InFundsResponseVO for the
 * reply.
 */
using System.Text;

using CommunicateInterface.Zenvovel.VO.XmlVO;
using UtilCommon;

using BankProtocol.Zenvovel.VO.BankResponseVO;

namespace BankProtocol.Zenvovel.VO.BankRequestVO
{
    /// <summary>
    /// 入金接口请求VO
    /// </summary>
    public class InFundsRequestVO : RequestVO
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
        /// 资金密码
        /// </summary>
        private string FP;

        /// <summary>
        /// 银行密码
        /// </summary>
        private string BP;

        /// <summary>
        /// 会话标识
        /// </summary>
        private string SI;

        /// <summary>
        /// 资金池识别码
        /// </summary>
        private string FPI;

        /// <summary>
        /// 入金额
        /// </summary>
        private string IM;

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
                // Assigning 7 stores "7" in SI; this getter parses it back with
                // ConvertType.StrToLong.
                return ConvertType.StrToLong(SI);
            }
            set
            {
                SI = value.ToString();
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
        /// 用户密码
        /// </summary>
        public string FundPassword
        {
            get
            {
                return FP;
            }
            set
            {
                // Stores the encrypted form, so reading FundPassword back gives ciphertext, not
                // the assigned text.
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
                // BP is encrypted at assignment the same way; assigning the getter's result again
                // would encrypt it twice.
                BP = Crypt.Util.DESCrypt.Encrypt(value);
            }
        }

        /// <summary>
        /// 资金池识别码
        /// </summary>
        public string FundspoolNumber
        {
            get
            {
                return FPI;
            }
            set
            {
                // FPI is stored as given.
                FPI = value;
            }
        }

        /// <summary>
        /// 入金额
        /// </summary>
        public double AmountMoney
        {
            get
            {
                // IM "250" reads as 250.0; the value is parsed on each read.
                return ConvertType.StrToDouble(IM);
            }
            set
            {
                // The amount becomes text via double.ToString(), which uses the current culture,
                // so 250.75 may be stored with a comma as the decimal separator under some
                // cultures.
                IM = value.ToString();
            }
        }

        public override ResponseVO GetResponseVO()
        {
            // Each call creates a new, empty InFundsResponseVO.
            return new InFundsResponseVO();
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
            // ToString uses this name in its banner.
            protocolName = EProtocolName.in_funds.ToString();
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            // FP and BP are left out; only U, SI, BI, FPI and IM follow the banner.
            sb.Append("##########" + protocolName + "##########\r\n");
            sb.Append("<U>" + U + "</U>");
            sb.Append("<SI>" + SI + "</SI>");
            sb.Append("<BI>" + BI + "</BI>");
            sb.Append("<FPI>" + FPI + "</FPI>");
            sb.Append("<IM>" + IM + "</IM>");
            return sb.ToString();
        }
    }
}
