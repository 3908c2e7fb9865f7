/*
 * Request for changing registration details: callers fill the properties, several of which are
 * encrypted with DESCrypt as they are assigned, and the object then pairs with
 * ChangeRegestInfoResponseVO for the reply. SetProtocolName tags it with the change_regest_info
 * name that the response class also uses, and ToString gives a tagged dump of part of the fields.
 */
using System;
using System.Linq;
using System.Text;
using BankProtocol.Zenvovel.VO.BankResponseVO;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using Crypt.Util;

namespace BankProtocol.Zenvovel.VO.BankRequestVO
{
    public class ChangeRegestInfoRequestVO : RequestVO
    {
        /// <summary>
        /// Each field name doubles as its tag name in ToString; BN, IDC, P, CP and FP hold the
        /// encrypted text, not what the caller passed in.
        /// </summary>
        private String U;
        private String SI;
        private String BI;
        private String BN;
        private String UT;
        private String CT;
        private String IDC;
        private String CN;
        private String P;
        private String CP;
        private String MB;
        private String WI;
        private String SBN;
        private String FP;

        public String UserID
        {
            get { return U; }
            set { U = value; }
        }
        public String SessionID
        {
            get { return SI; }
            // Calling ToString on a string returns the same text, so this stores value as is; a
            // null value throws NullReferenceException here.
            set { SI = value.ToString(); }
        }
        public String BankID
        {
            get { return BI; }
            set { BI = value; }
        }
        public String BankCardNumber
        {
            get { return BN; }
            // Encryption happens at assignment time, so the getter returns the encrypted form, and
            // reading the property then assigning it back would encrypt that text a second time.
            set { BN = DESCrypt.Encrypt(value); }
        }
        public String UserType
        {
            get { return UT; }
            set { UT = value; }
        }
        public String CardType
        {
            get { return CT; }
            set { CT = value; }
        }
        public String CardID
        {
            get { return IDC; }
            set { IDC = DESCrypt.Encrypt(value); }
        }
        public String AccountName
        {
            get { return CN; }
            set { CN = value; }
        }
        public String PhoneNumber
        {
            get { return P; }
            set { P = DESCrypt.Encrypt(value); }
        }
        public String CellPhoneNumber
        {
            get { return CP; }
            set { CP = DESCrypt.Encrypt(value); }
        }
        public String BoundEmail
        {
            get { return MB; }
            set { MB = value; }
        }
        public String WebsiteNumber
        {
            get { return WI; }
            set { WI = value; }
        }
        public String SubBankName
        {
            get { return SBN; }
            set { SBN = value; }
        }
        public String FundPassword
        {
            get { return FP; }
            set { FP = DESCrypt.Encrypt(value); }
        }
        /// <summary>
        /// Supplies the object that receives the reply to this request; its SetProtocolName uses
        /// the same change_regest_info value as below.
        /// </summary>
        public override ResponseVO GetResponseVO()
        {
            return new ChangeRegestInfoResponseVO();
        }

        public override bool IsSafeCommunicateUrl()
        {
            return true;
        }

        protected override void SetProtocolName()
        {
            this.protocolName = EProtocolName.change_regest_info.ToString();
        }

        /// <summary>
        /// Writes only U, SI, BI, UT, CT, WI and SBN after the header; the encrypted fields, CN and
        /// MB are left out of the text.
        /// </summary>
        public override string ToString()
        {
            StringBuilder buffer = new StringBuilder();
            buffer.Append("##########" + this.protocolName + "##########\r\n");
            buffer.Append("<U>" + this.U + "</U>");
            buffer.Append("<SI>" + this.SI + "</SI>");
            buffer.Append("<BI>" + this.BI + "</BI>");
            buffer.Append("<UT>" + this.UT + "</UT>");
            buffer.Append("<CT>" + this.CT + "</CT>");
            buffer.Append("<WI>" + this.WI + "</WI>");
            buffer.Append("<SBN>" + this.SBN + "</SBN>");
            return buffer.ToString();
        }
    }
}
