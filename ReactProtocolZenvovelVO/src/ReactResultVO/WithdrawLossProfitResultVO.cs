/*
 * Represents the result of withdrawing a stop-loss or take-profit order. It adds no fields, and
 * ToString writes only the inherited return code and message.
 */
using System;
using System.Text;
using UtilCommon;
using UtilCommon.IO;
using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace ReactProtocol.Zenvovel.VO.ReactResultVO
{
	/// <summary>
	/// <功能>Web止损止盈单撤单返回的返回码结构</功能>
	/// <日期>2009.10.30</日期>
	/// </summary>
	public class WithdrawLossProfitResultVO : ResultVO
    {
        public override String ToString()
		{
			StringBuilder sbTmp = new StringBuilder();
			sbTmp.Append("<RETCODE>" + this.RETCODE + "</RETCODE>");
			sbTmp.Append("<MESSAGE>" + this.MESSAGE + "</MESSAGE>");
			return sbTmp.ToString();
		}
	}
}
