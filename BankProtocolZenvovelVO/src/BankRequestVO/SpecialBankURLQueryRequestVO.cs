/*
 * Query for special bank URLs with the same two fields as the market info request, user ID and
 * session ID. Its protocol name special_bank_url_query is shared with
 * SpecialBankURLQueryResponseVO, which GetResponseVO creates.
 */
using System;
using System.Linq;
using System.Text;
using BankProtocol.Zenvovel.VO.BankResponseVO;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using UtilCommon;

namespace BankProtocol.Zenvovel.VO.BankRequestVO
{
    public class SpecialBankURLQueryRequestVO : RequestVO
    {
        private String U;
        private String SI;

        public String UserID
        {
            get { return U; }
            set { U = value; }
        }
        public long SessionID
        {
            // The setter stores the decimal text, so session 1001 becomes "1001" in SI and is
            // parsed back on read.
            get { return ConvertType.StrToLong(SI); }
            set { SI = value.ToString(); }
        }

        protected override void SetProtocolName()
        {
            this.protocolName = EProtocolName.special_bank_url_query.ToString();
        }

        public override bool IsSafeCommunicateUrl()
        {
            return true;
        }

        public override ResponseVO GetResponseVO()
        {
            // A new response object is made on each call, so no response state is shared between
            // calls.
            return new SpecialBankURLQueryResponseVO();
        }

        public override string ToString()
        {
            StringBuilder buffer = new StringBuilder();
            buffer.Append("##########" + this.protocolName + "##########\r\n");
            buffer.Append("<U>" + this.U + "</U>");
            buffer.Append("<SI>" + this.SI + "</SI>");
            return buffer.ToString();
        }
    }
}
