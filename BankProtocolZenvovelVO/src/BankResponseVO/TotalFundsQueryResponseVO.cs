/*
 * Carries the total-funds reply: a TotalFundsQueryResultVO with return code and message, plus a
 * list holder of TotalFundsInfo entries. ToString prints the header, then the result or
 * "RESULT为null", then a CRLF. After that it writes each entry's tagged text on its own line, or a
 * marker when the list holder or its inner list is null.
 */
namespace BankProtocol.Zenvovel.VO.BankResponseVO
{
    using BankProtocol.Zenvovel.VO.BankResultListVO;
    using BankProtocol.Zenvovel.VO.BankResultVO;
    using CommunicateInterface.Zenvovel.VO.XmlVO;
    using System.Text;

    public class TotalFundsQueryResponseVO : ResponseVO
    {
        private TotalFundsQueryResultListVO RESULTLIST;
        private TotalFundsQueryResultVO RESULT;

        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("##########" + this.protocolName + "##########\r\n");
            if (this.RESULT != null)
            {
                builder.Append(this.RESULT.ToString());
            }
            else
            {
                builder.Append("RESULT为null");
            }
            // This CRLF is always written, so the list part starts on a new line even when RESULT
            // is null.
            builder.Append("\r\n");
            if (this.RESULTLIST != null)
            {
                if (this.RESULTLIST.TotalFundsInfoList != null)
                {
                    for (int i = 0; i < this.RESULTLIST.TotalFundsInfoList.Count; i++)
                    {
                        // Each TotalFundsInfo renders as FPN, B, AF, FF elements. With two
                        // entries, the output ends in two such lines, each closed by CRLF.
                        builder.Append(this.RESULTLIST.TotalFundsInfoList[i].ToString() + "\r\n");
                    }
                }
                else
                {
                    builder.Append("RESULTLIST.TotalFundsInfoList为null");
                }
            }
            else
            {
                builder.Append("RESULTLIST为null");
            }
            return builder.ToString();
        }

        protected override void SetProtocolName()
        {
            // protocolName becomes "totalfunds_query".
            base.protocolName = EProtocolName.totalfunds_query.ToString();
        }

        public TotalFundsQueryResultVO Result
        {
            get
            {
                return this.RESULT;
            }
        }

        public TotalFundsQueryResultListVO ResultList
        {
            get
            {
                return this.RESULTLIST;
            }
        }
    }
}
