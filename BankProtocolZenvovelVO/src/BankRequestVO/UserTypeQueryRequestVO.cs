/*
 * Builds the user-type query from the account code and session ID. SetProtocolName sets
 * EProtocolName.user_type_query, GetResponseVO supplies a UserTypeQueryResponseVO, and ToString
 * writes the header line followed by U and SI.
 */
namespace BankProtocol.Zenvovel.VO.BankRequestVO
{
    using BankProtocol.Zenvovel.VO.BankResponseVO;
    using CommunicateInterface.Zenvovel.VO.XmlVO;
    using System.Text;
    using UtilCommon;

    public class UserTypeQueryRequestVO : RequestVO
    {
        private string SI;
        private string U;

        public override string ToString()
        {
            return new StringBuilder().Append("##########" + this.protocolName + "##########\r\n").Append("<U>" + this.U + "</U>").Append("<SI>" + this.SI + "</SI>").ToString();
        }

        public override bool IsSafeCommunicateUrl()
        {
            return true;
        }

        protected override void SetProtocolName()
        {
            // UserTypeQueryResponseVO sets the same name, "user_type_query", so request and
            // response headers print alike.
            base.protocolName = EProtocolName.user_type_query.ToString();
        }

        public override ResponseVO GetResponseVO()
        {
            return new UserTypeQueryResponseVO();
        }

        public string UserID
        {
            get
            {
                return this.U;
            }
            set
            {
                this.U = value;
            }
        }

        public long SessionID
        {
            get
            {
                return ConvertType.StrToLong(this.SI);
            }
            set
            {
                // The value is stored as decimal text and parsed back through
                // ConvertType.StrToLong on each read.
                this.SI = value.ToString();
            }
        }
    }
}
