/*
 * Carries the transfer funds-flow reply: a result with return code, message, record count and
 * total money, plus a list holder of transfer records. ToString prints the header, then the result
 * or "RESULT为null", then a CRLF. After that it writes one line per record, or a marker when the
 * list holder or the inner list is null.
 */
namespace BankProtocol.Zenvovel.VO.BankResponseVO
{
    using BankProtocol.Zenvovel.VO.BankResultListVO;
    using BankProtocol.Zenvovel.VO.BankResultVO;
    using CommunicateInterface.Zenvovel.VO.XmlVO;
    using System.Text;

    public class TransferFundsflowQueryResponseVO : ResponseVO
    {
        private TransferFundsflowQueryResultListVO RESULTLIST;
        private TransferFundsflowQueryResultVO RESULT;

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
            // This CRLF is always written, so it separates the result from the record lines even
            // when a null marker was used.
            builder.Append("\r\n");
            if (this.RESULTLIST != null)
            {
                if (this.RESULTLIST.TransferFundsRecordList != null)
                {
                    for (int i = 0; i < this.RESULTLIST.TransferFundsRecordList.Count; i++)
                    {
                        // Each record is followed by CRLF, and an empty list produces nothing
                        // after the separator.
                        builder.Append(this.RESULTLIST.TransferFundsRecordList[i].ToString() + "\r\n");
                    }
                }
                else
                {
                    builder.Append("RESULTLIST.TransferFundsRecordList为null");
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
            // protocolName becomes "transfer_fundsflow_query".
            base.protocolName = EProtocolName.transfer_fundsflow_query.ToString();
        }

        public TransferFundsflowQueryResultVO Result
        {
            get
            {
                return this.RESULT;
            }
        }

        public TransferFundsflowQueryResultListVO ResultList
        {
            get
            {
                return this.RESULTLIST;
            }
        }
    }
}
