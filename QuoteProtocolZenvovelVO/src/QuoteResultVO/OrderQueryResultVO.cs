/*
 * Extends the base result with the total record count, parsed to Int64 on read, and the latest
 * order time, returned as text. ToString prints these after the inherited return code and message.
 */
using System;
using System.Text;
using CommunicateInterface;
using UtilCommon;
using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace QuoteProtocol.Zenvovel.VO.QuoteResultVO
{
    public class OrderQueryResultVO : ResultVO
    {
        private String TTLREC = null;//总记录数
        private String UT = null;//最近委托时间
        /// <summary>
        /// TTLREC is parsed on every read. A reply reporting "25" gives 25.
        /// </summary>
        public Int64 TotalRecord
        {
            get { return ConvertType.StrToLong(TTLREC); }
        }
        public String UpdateTime
        {
            get { return UT; }
        }
        public override string ToString()
        {
            StringBuilder strVar = new StringBuilder();
            strVar.Append("<RETCODE>" + RETCODE + "</RETCODE>");
            strVar.Append("<MESSAGE>" + MESSAGE + "</MESSAGE>");
            strVar.Append("<TTLREC>" + TTLREC + "</TTLREC>");
            strVar.Append("<UT>" + UT + "</UT>");
            return strVar.ToString();
        }
    }
}
