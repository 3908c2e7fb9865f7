/*
 * The hold query result adds a total record count and an update time to the inherited return code
 * and message. TotalRecord converts TTLREC to a long, while UpdateTime returns UT as text.
 */
#region
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using UtilCommon;

#endregion

namespace QuoteProtocol.Zenvovel.VO.QuoteResultVO
{
    public class HoldQueryResultVO : ResultVO
    {
        private string TTLREC;
        private string UT;

        /// <summary>
        /// 响应表更新日期时间
        /// </summary>
        public string UpdateTime
        {
            get
            {
                return UT;
            }
        }
        /// <summary>
        /// 总记录数
        /// </summary>
        public long TotalRecord
        {
            get
            {
                return ConvertType.StrToLong(TTLREC);
            }
        }

        public override string ToString()
        {
            StringBuilder stb = new StringBuilder();
            stb.Append("<RETCODE>" + RETCODE + "</RETCODE>");
            stb.Append("<MESSAGE>" + MESSAGE + "</MESSAGE>");
            // ToString prints the raw TTLREC text, not the converted TotalRecord value.
            stb.Append("<TTLREC>" + this.TTLREC + "</TTLREC>");
            stb.Append("<UT>" + this.UT + "</UT>");
            return stb.ToString();
        }
    }
}
