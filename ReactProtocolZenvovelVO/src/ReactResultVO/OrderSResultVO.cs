/*
 * Adds an elapsed-time value to the return code and message of a price-order reply. The time is
 * kept as text and parsed to a long on each read of ElapsedTime. ToString appends it after the
 * inherited fields.
 */
using System;
using System.Text;
using UtilCommon;
using UtilCommon.IO;
using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace ReactProtocol.Zenvovel.VO.ReactResultVO
{
	/// <summary>
	/// <功能>点价交易下价返回的返回码结构</功能>
	/// <日期>2009.8.25</日期>
	/// </summary>
	public class OrderSResultVO : ResultVO
    {
		#region 内部管理字段
            
        private String TR;
            
		/// <功能>下价单交易耗时</功能>
        public Int64 ElapsedTime
        {
            get { return ConvertType.StrToLong(TR); }
        }
		#endregion

        public override String ToString()
		{
			StringBuilder sbTmp = new StringBuilder();
			sbTmp.Append("<RETCODE>" + this.RETCODE + "</RETCODE>");
			sbTmp.Append("<MESSAGE>" + this.MESSAGE + "</MESSAGE>");
            sbTmp.Append("<TR>" + this.TR + "</TR>");
			return sbTmp.ToString();
		}
	}
}
