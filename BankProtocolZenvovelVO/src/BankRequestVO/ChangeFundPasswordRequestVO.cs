/*
 * Builds the change-funds-password request. UserID and SessionID are stored as text, and both
 * password setters pass their value through DESCrypt.Encrypt, so OP and NP only hold encrypted
 * output. SetProtocolName picks EProtocolName.change_funds_password, GetResponseVO supplies a
 * ChangeFundPasswordResponseVO, and ToString writes only the header, U and SI.
 */
using System.Text;
using BankProtocol.Zenvovel.VO.BankResponseVO;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using Crypt.Util;
using UtilCommon;

namespace BankProtocol.Zenvovel.VO.BankRequestVO
{
    /// <summary>
    /// 修改资金密码
    /// <remarks>
    /// 修改资金密码：账户拥有者修改登录资金账户密码
    /// </remarks>
    /// </summary>
    public class ChangeFundPasswordRequestVO : RequestVO
    {
        private string U;
        private string SI;
        private string OP;
        private string NP;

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
            // For example, 3001 is stored as "3001" and parsed back through ConvertType.StrToLong
            // on each read.
            set { this.SI = value.ToString(); }
        }
        /// <summary>
        /// 获取或设置原资金密码
        /// </summary>
        public string OldPassword
        {
            // The getter returns the stored DESCrypt.Encrypt output, not the text that was
            // assigned, so reading OldPassword back does not give the plain password.
            get { return this.OP; }
            set { this.OP = DESCrypt.Encrypt(value); }
        }
        /// <summary>
        /// 获取或设置新资金密码
        /// </summary>
        public string NewPassword
        {
            get { return this.NP; }
            // Encryption happens on every assignment, so assigning a value that is already
            // encrypted encrypts it a second time.
            set { this.NP = DESCrypt.Encrypt(value); }
        }
        /// <summary>
        /// 获取修改资金密码请求的响应VO
        /// </summary>
        /// <returns>修改资金密码请求的响应VO</returns>
        public override ResponseVO GetResponseVO()
        {
            return new ChangeFundPasswordResponseVO();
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
            // protocolName becomes "change_funds_password", the name shown in the ToString header.
            protocolName = EProtocolName.change_funds_password.ToString();
        }

        public override string ToString()
        {
            StringBuilder xmlString = new StringBuilder();
            xmlString.Append("##########" + this.protocolName + "##########\r\n");
            // OP and NP are not written, so only the account code and session ID follow the header
            // line.
            xmlString.Append("<U>" + this.U + "</U>");
            xmlString.Append("<SI>" + this.SI + "</SI>");
            return xmlString.ToString();
        }
    }
}
