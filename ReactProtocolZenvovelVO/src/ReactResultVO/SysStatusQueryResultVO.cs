/*
 * Adds a system-status value to the inherited return code and message. The status is stored as
 * text and parsed to a 16-bit integer on each read through StrToShort. ToString writes it last,
 * after the inherited fields.
 */
using System;
using System.Text;
using UtilCommon;
using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace ReactProtocol.Zenvovel.VO.ReactResultVO
{
	/// <summary>
	/// <功能>系统状态查询返回的返回码结构</功能>
	/// <日期>2021.07.30</日期>
	/// </summary>
	public class SysStatusQueryResultVO : ResultVO
    {
		#region 内部管理字段
            
        private String SS;
            
		/// <功能>系统状态</功能>
        public Int16 SysStatus
        {
            get { return ConvertType.StrToShort(SS); }
        }
		#endregion

        public override String ToString()
		{
			StringBuilder sbTmp = new StringBuilder();
			sbTmp.Append("<RETCODE>" + this.RETCODE + "</RETCODE>");
			sbTmp.Append("<MESSAGE>" + this.MESSAGE + "</MESSAGE>");
            sbTmp.Append("<SS>" + this.SS + "</SS>");
			return sbTmp.ToString();
		}
	}
}
