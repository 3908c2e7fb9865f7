/*
 * Adds a record count and a total transferred amount to the base return code and message, both
 * kept as raw strings. ToString writes RETCODE, MESSAGE, TTLREC and TTM in that order.
 */
namespace BankProtocol.Zenvovel.VO.BankResultVO
{
    using CommunicateInterface.Zenvovel.VO.XmlVO;
    using System.Text;

    public class TransferFundsflowQueryResultVO : ResultVO
    {
        private string TTLREC;
        private string TTM;

        public override string ToString()
        {
            return new StringBuilder().Append("<RETCODE>" + base.RETCODE + "</RETCODE>").Append("<MESSAGE>" + base.MESSAGE + "</MESSAGE>").Append("<TTLREC>" + this.TTLREC + "</TTLREC>").Append("<TTM>" + this.TTM + "</TTM>").ToString();
        }

        public string TotalRecordCount
        {
            get
            {
                // The count is not parsed, so a caller that needs a number converts the text
                // itself.
                return this.TTLREC;
            }
        }

        public string TotalTransferMoney
        {
            get
            {
                return this.TTM;
            }
        }
    }
}
