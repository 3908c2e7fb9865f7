/*
 * Adds a total record count and an update time to the inherited return code and message of a
 * holding detail query, keeping both as text. TotalRecord parses the count on each read,
 * UpdateTime passes the time string through unchanged, and ToString lists all four tags.
 */
using System;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using ReactProtocol.Zenvovel.VO.ReactResultCollectionVO;
using UtilCommon;
namespace ReactProtocol.Zenvovel.VO.ReactResultVO
{
    public class HoldDetailResultVO : ResultVO
    {
        private string TTLREC;//总记录数（0表示没有数据）
        private string UT;//更新时间（UTC时间，格式yyyy-MM-dd HH:mm:ss）


        public string UpdateTime
        {
            get { return UT; }
        }


        public long TotalRecord
        {
            get { return ConvertType.StrToLong(TTLREC); }
        }


        override public String ToString()
        {
            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            builder.Append("<RETCODE>" + RETCODE + "</RETCODE>");
            builder.Append("<MESSAGE>" + MESSAGE + "</MESSAGE>");
            builder.Append("<TTLREC>" + TTLREC + "</TTLREC>");
            builder.Append("<UT>" + UT + "</UT>");

            return builder.ToString();
        }
    }
}
