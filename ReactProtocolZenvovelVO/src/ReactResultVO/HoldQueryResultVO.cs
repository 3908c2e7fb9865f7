/*
 * Extends the shared return-code result with a total record count and a latest-update time for a
 * position query. Both are held as strings, and TotalRecord parses its text on each read. ToString
 * writes the inherited code and message before the two extra fields.
 */
using System;
using System.Text;
using UtilCommon;

namespace ReactProtocol.Zenvovel.VO.ReactResultVO
{
	/// <summary>
	/// <功能>持仓查询返回的返回码结构</功能>
	/// <日期>2009.8.25</日期>
	/// </summary>
	public class HoldQueryResultVO : CommunicateInterface.Zenvovel.VO.XmlVO.ResultVO
    {
		#region 内部管理字段
            
        private String TTLREC;
            
		/// <功能>查询总记录数</功能>
        public Int64 TotalRecord
        {
            get { return ConvertType.StrToLong(TTLREC); }
        }
		private String UT;
            
		/// <功能>持仓最新时间(格式:YYYYMMDDHH24MISS 精确到秒)</功能>
        public String UpdateTime
        {
            get { return UT; }
        }
		#endregion

        public override String ToString()
		{
			StringBuilder sbTmp = new StringBuilder();
			sbTmp.Append("<RETCODE>" + this.RETCODE + "</RETCODE>");
			sbTmp.Append("<MESSAGE>" + this.MESSAGE + "</MESSAGE>");
			sbTmp.Append("<TTLREC>" + this.TTLREC + "</TTLREC>");
			sbTmp.Append("<UT>" + this.UT + "</UT>");
			return sbTmp.ToString();
		}
	}
}
