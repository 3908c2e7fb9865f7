/*
 * Adds a total record count and the REW value to the base return code and message. Both are parsed
 * to Int64 on read, and ToString prints them after the inherited tags.
 */
using System;
using System.Text;
using CommunicateInterface;
using UtilCommon;
using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace QuoteProtocol.Zenvovel.VO.QuoteResultVO
{
    public class TradeQueryResultVO : ResultVO
    {
        private String TC = null;//总记录数
        private String REW = null;
        public Int64 TotalRecord
        {
            get { return ConvertType.StrToLong(TC); }
        }
        /// <summary>
        /// Direction is the only value here with a setter. Setting 1 stores "1", and reading parses
        /// it back to 1.
        /// </summary>
        public Int64 Direction
        {
            get { return ConvertType.StrToLong(REW); }
            set { REW = value.ToString(); }
        }
        public override string ToString()
        {
            StringBuilder strVar = new StringBuilder();
            strVar.Append("<RETCODE>" + RETCODE + "</RETCODE>");
            strVar.Append("<MESSAGE>" + MESSAGE + "</MESSAGE>");
            strVar.Append("<TC>" + TC + "</TC>");
            strVar.Append("<REW>" + REW + "</REW>");
            return strVar.ToString();
        }
    }
}
