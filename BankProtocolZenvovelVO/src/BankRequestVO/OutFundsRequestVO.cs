/*
 * Collects the fields of an out-funds request. The setters store the account code, session ID,
 * bank code, pool number and amount as text, and both passwords go through DESCrypt.Encrypt before
 * they are stored. SetProtocolName chooses EProtocolName.out_funds, GetResponseVO returns an
 * OutFundsResponseVO, and ToString writes every field except the two passwords.
 */
using System.Text;
using UtilCommon;
using BankProtocol.Zenvovel.VO.BankResponseVO;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using Crypt.Util;

namespace BankProtocol.Zenvovel.VO.BankRequestVO
{
    /// <summary>
    /// 银行转出说明：
    /// 资金从资金池中流出到各签约银行的个人账户的接口
    /// </summary>
    public class OutFundsRequestVO : RequestVO
    {
        private string U;
        /// <summary>
        /// 银行编码
        /// </summary>
        private string BI;
        /// <summary>
        /// FP and BP only ever hold the output of DESCrypt.Encrypt, because their setters encrypt
        /// before storing.
        /// </summary>
        private string FP;
        private string BP;
        private string SI;
        private string FPI;
        private string OM;
        /// <summary>
        /// 获取或设置资金账户编码
        /// </summary>
        public string UserID
        {
            get { return this.U; }
            set { this.U = value; }
        }
        /// <summary>
        /// 获取或设置会话ID
        /// </summary>
        public long SessionID
        {
            get { return ConvertType.StrToLong(this.SI); }
            set { this.SI = value.ToString(); }
        }
        /// <summary>
        /// 获取或设置转账银行编码
        /// </summary>
        public string BankID
        {
            get { return this.BI; }
            set { this.BI = value; }
        }
        /// <summary>
        /// 获取或设置资金账户密码
        /// </summary>
        public string FundPassword
        {
            get { return this.FP; }
            // The getter returns the encrypted text, so reading FundPassword after setting it does
            // not give back the plain password.
            set { this.FP = DESCrypt.Encrypt(value); }
        }
        /// <summary>
        /// 获取或设置个人银行卡密码
        /// </summary>
        public string BankPassword
        {
            get { return this.BP; }
            // Each assignment encrypts, so assigning a value that is already encrypted encrypts it
            // a second time.
            set { this.BP = DESCrypt.Encrypt(value); }
        }
        /// <summary>
        /// 获取或设置资金池编号
        /// </summary>
        public string FundspoolNumber
        {
            get { return this.FPI; }
            // The pool number is stored as given, with no conversion, unlike SessionID and
            // AmountMoney.
            set { this.FPI = value; }
        }
        /// <summary>
        /// 获取或设置转账金额
        /// </summary>
        public double AmountMoney
        {
            get { return ConvertType.StrToDouble(this.OM); }
            // double.ToString() without arguments follows the current culture. So 100.5 is stored
            // as "100.5" where the culture uses a decimal point and as "100,5" where it uses a
            // comma. The getter parses the text back with ConvertType.StrToDouble.
            set { this.OM = value.ToString(); }
        }

        /// <summary>
        /// 获取出账请求的响应VO
        /// </summary>
        /// <returns>出账请求的响应VO</returns>
        public override ResponseVO GetResponseVO()
        {
            return new OutFundsResponseVO();
        }
        /// <summary>
        /// 判断调用URL是否是安全的
        /// </summary>
        /// <returns>true 安全; false 非安全</returns>
        public override bool IsSafeCommunicateUrl()
        {
            return true;
        }
        /// <summary>
        /// 设置协议名称的protected方法
        /// </summary>
        protected override void SetProtocolName()
        {
            // protocolName becomes "out_funds".
            protocolName = EProtocolName.out_funds.ToString();
        }

        public override string ToString()
        {
            StringBuilder xmlString = new StringBuilder();
            // Elements follow the order U, SI, BI, FPI, OM, with the amount last. FP and BP are
            // not included.
            xmlString.Append("##########" + protocolName + "##########\r\n");
            xmlString.Append("<U>" + this.U + "</U>");
            xmlString.Append("<SI>" + this.SI + "</SI>");
            xmlString.Append("<BI>" + this.BI + "</BI>");
            xmlString.Append("<FPI>" + this.FPI + "</FPI>");
            xmlString.Append("<OM>" + this.OM + "</OM>");
            return xmlString.ToString();
        }
    }
}
