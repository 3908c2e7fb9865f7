/*
 * Holds the reply to a firm-information query, which carries only a return-code result and no
 * record list. The protocol name comes from the firm_info enum member. ToString prints a header
 * and the result or, when it is null, a marker text.
 */
using System;
using System.Text;
using UtilCommon;
using UtilCommon.IO;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using ReactProtocol.Zenvovel.VO.ReactResultVO;

namespace ReactProtocol.Zenvovel.VO.ReactResponseVO
{
	/// <summary>
	/// <功能>查询会员信息资金返回字段结构</功能>
	/// <日期>2009.8.24</日期>
	/// </summary>
	public class FirmInfoQueryResponseVO : ResponseVO
    {
        private FirmInfoQueryResultVO RESULT;
  
        public FirmInfoQueryResultVO Result
        {
            get { return this.RESULT; }
        }
        
        protected override void SetProtocolName()
        {
            this.protocolName = EProtocolName.firm_info.ToString();
        }

        public override String ToString()
        {
            StringBuilder sbTmp = new StringBuilder();
            sbTmp.Append("##########" + this.protocolName + "##########\r\n");
            if(RESULT != null)
                sbTmp.Append(this.RESULT.ToString());
            else
                sbTmp.Append("RESULT为null");
						
			return sbTmp.ToString();
		}
	}
}
