/*
 * Builds a transfer request between two fund pools from the user account, session ID, source and
 * target pool IDs and owners, the amount and the fund password. The amount is kept as text and
 * exposed as a double, and the fund password setter stores the DESCrypt-encrypted form. The
 * request names itself funds_allot, asks for the secure URL and supplies an empty
 * FundsAllotResponseVO for the reply. ToString writes every field except the password.
 */
using System.Text;

using CommunicateInterface.Zenvovel.VO.XmlVO;
using UtilCommon;

using BankProtocol.Zenvovel.VO.BankResponseVO;

namespace BankProtocol.Zenvovel.VO.BankRequestVO
{
    /// <summary>
    /// 调拨申请接口请求VO
    /// </summary>
    public class FundsAllotRequestVO : RequestVO
    {
        /// <summary>
        /// 用户账号
        /// </summary>
        private string U;

        /// <summary>
        /// 转出方资金池识别码
        /// </summary>
        private string FFI;

        /// <summary>
        /// 转出方资金池所属人
        /// </summary>
        private string FFB;

        /// <summary>
        /// 转入方资金池识别码
        /// </summary>
        private string TFI;

        /// <summary>
        /// 转入方资金池所属人
        /// </summary>
        private string TFB;

        /// <summary>
        /// 调拨金额
        /// </summary>
        private string TM;

        /// <summary>
        /// 资金密码
        /// </summary>
        private string FP;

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
                // Encrypts when assigned, so FundPassword's getter returns the encrypted text;
                // assigning that back would encrypt it twice.
                FP = Crypt.Util.DESCrypt.Encrypt(value);
            }
        }

        /// <summary>
        /// 会话标识
        /// </summary>
        public long SessionID
        {
            get
            {
                // SI round-trips through its decimal text: setting 10 stores "10" and reading
                // returns 10.
                return ConvertType.StrToLong(SI);
            }
            set
            {
                SI = value.ToString();
            }
        }

        /// <summary>
        /// 调拨金额
        /// </summary>
        public double TransferMoney
        {
            get
            {
                // Parses TM on each read; TM "100.5" returns 100.5.
                return ConvertType.StrToDouble(TM);
            }
            set
            {
                // double.ToString() uses the current culture, so 100.5 is stored as "100.5" under
                // a culture whose decimal separator is a dot and as "100,5" under one that uses a
                // comma.
                TM = value.ToString();
            }
        }

        /// <summary>
        /// 转出方资金池识别码
        /// </summary>
        public string OutFundspoolNumber
        {
            get
            {
                return FFI;
            }
            set
            {
                // Source pool ID stored as given; there is no check that it differs from the
                // target pool.
                FFI = value;
            }
        }

        /// <summary>
        /// 转出方资金池所属人
        /// </summary>
        public string OutFundspoolNumberBelongMan
        {
            get
            {
                return FFB;
            }
            set
            {
                // FFB is stored unchanged.
                FFB = value;
            }
        }

        /// <summary>
        /// 转入方资金池识别码
        /// </summary>
        public string InFundspoolNumber
        {
            get
            {
                return TFI;
            }
            set
            {
                // TFI is the target pool ID and is stored as given.
                TFI = value;
            }
        }

        /// <summary>
        /// 转入方资金池所属人
        /// </summary>
        public string InFundspoolNumberBelongMan
        {
            get
            {
                return TFB;
            }
            set
            {
                // TFB is stored unchanged.
                TFB = value;
            }
        }

        public override ResponseVO GetResponseVO()
        {
            // A new FundsAllotResponseVO is created on each call.
            return new FundsAllotResponseVO();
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
            protocolName = EProtocolName.funds_allot.ToString();
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            // After the banner, U, SI, FFI, FFB, TFI, TFB and TM follow, and FP is left out so the
            // password does not appear in the text.
            sb.Append("##########" + protocolName + "##########\r\n");
            sb.Append("<U>" + U + "</U>");
            sb.Append("<SI>" + SI + "</SI>");
            sb.Append("<FFI>" + FFI + "</FFI>");
            sb.Append("<FFB>" + FFB + "</FFB>");
            sb.Append("<TFI>" + TFI + "</TFI>");
            sb.Append("<TFB>" + TFB + "</TFB>");
            sb.Append("<TM>" + TM + "</TM>");
            return sb.ToString();
        }
    }
}
