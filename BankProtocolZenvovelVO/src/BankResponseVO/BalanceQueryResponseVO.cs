/*
 * Response for balance_query holding one BalanceQueryResultVO; the result is read-only here and
 * ToString prints it after the protocol header, or a null marker.
 */
using System.Linq;
using System.Text;
using BankProtocol.Zenvovel.VO.BankResultVO;
using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace BankProtocol.Zenvovel.VO.BankResponseVO
{
    public class BalanceQueryResponseVO : ResponseVO
    {
        private BalanceQueryResultVO RESULT;
        public BalanceQueryResultVO Result
        {
            get { return RESULT; }
        }

        protected override void SetProtocolName()
        {
            this.protocolName = EProtocolName.balance_query.ToString();
        }

        public override string ToString()
        {
            StringBuilder buffer = new StringBuilder();
            buffer.Append("##########" + this.protocolName + "##########\r\n");
            // When no result is present, the text "RESULT为null" stands in its place instead of
            // throwing.
            if (this.RESULT != null)
            {
                buffer.Append(this.RESULT.ToString());
            }
            else
            {
                buffer.Append("RESULT为null");
            }
            return buffer.ToString();
        }
    }
}
