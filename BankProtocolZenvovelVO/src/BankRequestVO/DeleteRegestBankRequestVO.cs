/*
 * Request for removing a registered bank: the user, session and bank ID travel as text, while both
 * passwords are encrypted with DESCrypt when assigned. GetResponseVO pairs it with
 * DeleteRegestBankResponseVO, and ToString dumps the fields that are not passwords.
 */
using System;
using System.Linq;
using System.Text;
using BankProtocol.Zenvovel.VO.BankResponseVO;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using Crypt.Util;
using UtilCommon;

namespace BankProtocol.Zenvovel.VO.BankRequestVO
{
    public class DeleteRegestBankRequestVO : RequestVO
    {
        private String U;
        private String SI;
        private String FP;
        private String BI;
        private String BP;

        public String UserID
        {
            get { return U; }
            set { U = value; }
        }
        /// <summary>
        /// Stored as text in SI; the setter writes the decimal form (42 becomes "42") and the
        /// getter parses it back with ConvertType.StrToLong.
        /// </summary>
        public long SessionID
        {
            get { return ConvertType.StrToLong(SI); }
            set { SI = value.ToString(); }
        }
        public String FundPassword
        {
            get { return FP; }
            set { FP = DESCrypt.Encrypt(value); }
        }
        public String BankID
        {
            get { return BI; }
            set { BI = value; }
        }
        public String BankPassword
        {
            get { return BP; }
            set { BP = DESCrypt.Encrypt(value); }
        }

        public override ResponseVO GetResponseVO()
        {
            return new DeleteRegestBankResponseVO();
        }

        public override bool IsSafeCommunicateUrl()
        {
            return true;
        }

        protected override void SetProtocolName()
        {
            this.protocolName = EProtocolName.delete_regest_bank.ToString();
        }

        /// <summary>
        /// Only U, SI and BI are written; FP and BP never appear in this text.
        /// </summary>
        public override string ToString()
        {
            StringBuilder buffer = new StringBuilder();
            buffer.Append("##########" + this.protocolName + "##########\r\n");
            buffer.Append("<U>" + this.U + "</U>");
            buffer.Append("<SI>" + this.SI + "</SI>");
            buffer.Append("<BI>" + this.BI + "</BI>");
            return buffer.ToString();
        }
    }
}
