/*
 * Carries the user-type reply as one UserTypeQueryResultVO behind a read-only Result property.
 * ToString gives the header line plus either the result text or "RESULT为null".
 */
namespace BankProtocol.Zenvovel.VO.BankResponseVO
{
    using BankProtocol.Zenvovel.VO.BankResultVO;
    using CommunicateInterface.Zenvovel.VO.XmlVO;
    using System.Text;

    public class UserTypeQueryResponseVO : ResponseVO
    {
        private UserTypeQueryResultVO RESULT;

        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("##########" + this.protocolName + "##########\r\n");
            if (this.RESULT != null)
            {
                builder.Append(this.RESULT.ToString());
                return builder.ToString();
            }
            return builder.Append("RESULT为null").ToString();
        }

        protected override void SetProtocolName()
        {
            // UserTypeQueryRequestVO uses the same name, "user_type_query".
            base.protocolName = EProtocolName.user_type_query.ToString();
        }

        public UserTypeQueryResultVO Result
        {
            get
            {
                return this.RESULT;
            }
        }
    }
}
