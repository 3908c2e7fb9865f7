/*
 * Carries the regest_bank request: user, session, bank, card, identity, contact and branch
 * details, each held as a private string and serialized under its short element name inside root.
 * Six setters (fund password, bank password, bank card number, ID number, phone and cell phone)
 * pass the value through DESCrypt.Encrypt before storing it, so those getters return ciphertext.
 * GetResponseVO pairs the request with a new RegestBankResponseVO. ToString prints a subset of the
 * fields that leaves out every encrypted one.
 */
using System;
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using System.Xml.Serialization;
using UtilCommon;
using Crypt.Util;
using BankProtocol.Zenvovel.VO.BankResponseVO;

namespace BankProtocol.Zenvovel.VO.BankRequestVO
{
    /// <summary>
    /// Mod_Bank模块请求VO
    /// </summary>
    [XmlRoot("root")]
    public class RegestBankRequestVO : RequestVO
    {
        #region 属性

        private String U;
        private String SI;
        /// <summary>
        /// FP, BP, BN, IDC, P and CP are assigned only in setters that encrypt, so each holds
        /// either null or DESCrypt output.
        /// </summary>
        private String FP;
        private String BI;
        private String BP;
        private String BN;
        private String UT;
        private String CT;
        private String IDC;
        private String CN;
        private String P;
        private String CP;
        private String MB;
        private String SBI;
        private String SBN;

        /// <summary>
        /// 交易员账户
        /// </summary>
        [XmlElement("U")]
        public String UserID
        {
            get { return U; }
            set { U = value; }
        }

        /// <summary>
        /// SessionID
        /// </summary>
        [XmlElement("SI")]
        public Int64 SessionID
        {
            get { return ConvertType.StrToLong(SI); }
            set { SI = value.ToString(); }
        }

        /// <summary>
        /// 资金密码(会写入数据库,请事先加密)
        /// </summary>
        [XmlElement("FP")]
        public String FundPassword
        {
            get { return FP; }
            set { FP = DESCrypt.Encrypt(value); }
        }

        /// <summary>
        /// 银行ID
        /// </summary>
        [XmlElement("BI")]
        public String BankID
        {
            get { return BI; }
            set { BI = value; }
        }

        /// <summary>
        /// 银行密码(会写入数据库,请事先加密)
        /// </summary>
        [XmlElement("BP")]
        public String BankPassword
        {
            get { return BP; }
            // Reading BankPassword back gives ciphertext, and assigning that value to another
            // instance encrypts it a second time.
            set { BP = DESCrypt.Encrypt(value); }
        }

        /// <summary>
        /// 银行账号(会写入数据库,请事先加密)
        /// </summary>
        [XmlElement("BN")]
        public String BankCardNumber
        {
            get { return BN; }
            set { BN = DESCrypt.Encrypt(value); }
        }

        /// <summary>
        /// 用户类型:机构个人等
        /// </summary>
        [XmlElement("UT")]
        public Int32 UserType
        {
            // UserType is stored as text: setting 1 stores "1", and reading parses it back with
            // ConvertType.StrToInt.
            get { return ConvertType.StrToInt(UT); }
            set { UT = value.ToString(); }
        }

        /// <summary>
        /// 证件类型
        /// </summary>
        [XmlElement("CT")]
        public String CardType
        {
            get { return CT; }
            set { CT = value; }
        }

        /// <summary>
        /// 证件号码(会写入数据库,请事先加密)
        /// </summary>
        [XmlElement("IDC")]
        public String CardID
        {
            get { return IDC; }
            set { IDC = DESCrypt.Encrypt(value); }
        }

        /// <summary>
        /// 户名
        /// </summary>
        [XmlElement("CN")]
        public String AccountName
        {
            get { return CN; }
            set { CN = value; }
        }

        /// <summary>
        /// 电话号码(会写入数据库,请事先加密)
        /// </summary>
        [XmlElement("P")]
        public String PhoneNumber
        {
            get { return P; }
            set { P = DESCrypt.Encrypt(value); }
        }

        /// <summary>
        /// 手机号码
        /// </summary>
        [XmlElement("CP")]
        public String CellPhoneNumber
        {
            get { return CP; }
            // The cell phone number is encrypted on assignment, the same way as PhoneNumber.
            set { CP = DESCrypt.Encrypt(value); }
        }

        /// <summary>
        /// 绑定邮箱(会写入数据库,请事先加密)
        /// </summary>
        [XmlElement("MB")]
        public String BoundEmail
        {
            get { return MB; }
            // Unlike the phone fields, the email is stored exactly as given, with no encryption in
            // this setter.
            set { MB = value; }
        }

        /// <summary>
        /// 分支机构号码
        /// </summary>
        [XmlElement("SBI")]
        public String SubBankNumber
        {
            get { return SBI; }
            set { SBI = value; }
        }

        /// <summary>
        /// 分支机构名称
        /// </summary>
        [XmlElement("SBN")]
        public String SubBankName
        {
            get { return SBN; }
            set { SBN = value; }
        } 
        #endregion

        #region 类方法

        public override ResponseVO GetResponseVO()
        {
            return new RegestBankResponseVO();
        }

        public override bool IsSafeCommunicateUrl()
        {
            return true;
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.regest_bank.ToString();
        }

        /// <summary>
        /// Builds display text from the unencrypted fields only. The passwords, card number, ID
        /// number, phone numbers and email are not included.
        /// </summary>
        public override string ToString()
        {
            StringBuilder str = new StringBuilder();
            str.Append("##########" + protocolName + "##########\r\n");
            str.Append("<U>" + U + "</U>");
            str.Append("<SI>" + SI + "</SI>");
            str.Append("<BI>" + BI + "</BI>");
            str.Append("<UT>" + UT + "</UT>");
            str.Append("<CT>" + CT + "</CT>");
            str.Append("<CN>" + CN + "</CN>");
            str.Append("<WI>" + SBI + "</WI>");
            str.Append("<SBN>" + SBN + "</SBN>");
            return str.ToString();
        } 
        #endregion
    }
}
