/*
 * Adds the record count, total in/out amount and total fee to the base return code and message,
 * all kept as raw strings. ToString writes RETCODE, MESSAGE, TTLREC, TIOM and TFEE in that order.
 */
namespace BankProtocol.Zenvovel.VO.BankResultVO
{
    using CommunicateInterface.Zenvovel.VO.XmlVO;
    using System.Text;

    public class InoutFundsflowQueryResultVO : ResultVO
    {
        private string TFEE;
        private string TIOM;
        private string TTLREC;

        public override string ToString()
        {
            return new StringBuilder().Append("<RETCODE>" + base.RETCODE + "</RETCODE>").Append("<MESSAGE>" + base.MESSAGE + "</MESSAGE>").Append("<TTLREC>" + this.TTLREC + "</TTLREC>").Append("<TIOM>" + this.TIOM + "</TIOM>").Append("<TFEE>" + this.TFEE + "</TFEE>").ToString();
        }

        public string TotalFee
        {
            get
            {
                return this.TFEE;
            }
        }

        public string TotalInoutFundAmount
        {
            get
            {
                return this.TIOM;
            }
        }

        public string TotalRecordCount
        {
            get
            {
                // The count is returned as text, unlike BanksInfoQueryResultVO.TotalRecord, which
                // parses to long, so callers must convert it themselves.
                return this.TTLREC;
            }
        }
    }
}
