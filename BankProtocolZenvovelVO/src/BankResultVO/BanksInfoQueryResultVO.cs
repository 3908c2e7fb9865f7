/*
 * Adds a total record count, TTLREC, to the base return code and message. ToString writes RETCODE,
 * MESSAGE and TTLREC as tagged text.
 */
namespace BankProtocol.Zenvovel.VO.BankResultVO
{
    using CommunicateInterface.Zenvovel.VO.XmlVO;
    using System.Text;
    using UtilCommon;

    public class BanksInfoQueryResultVO : ResultVO
    {
        private string TTLREC;

        public override string ToString()
        {
            return new StringBuilder().Append("<RETCODE>" + base.RETCODE + "</RETCODE>").Append("<MESSAGE>" + base.MESSAGE + "</MESSAGE>").Append("<TTLREC>" + this.TTLREC + "</TTLREC>").ToString();
        }

        public long TotalRecord
        {
            get
            {
                // TTLREC is parsed on every read, e.g. "12" gives 12L.
                return ConvertType.StrToLong(this.TTLREC);
            }
        }
    }
}
