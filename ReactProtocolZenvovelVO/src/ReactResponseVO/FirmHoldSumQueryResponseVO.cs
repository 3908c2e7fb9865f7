/*
 * Holds the firmhold_sum reply: one result object and a list of row records, both exposed
 * read-only and never assigned in this class, so they stay null until filled elsewhere. ToString
 * builds log text: a header with the protocol name, then the result text, then one line per row.
 * It prints marker text instead of throwing when the result, the list holder or its inner list is
 * null.
 */
using System;
using System.Text;
using UtilCommon;
using UtilCommon.IO;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using ReactProtocol.Zenvovel.VO.ReactResultVO;
using ReactProtocol.Zenvovel.VO.ReactResultListVO;

namespace ReactProtocol.Zenvovel.VO.ReactResponseVO
{
	/// <summary>
	/// <功能>银企会员总持仓查询返回结构</功能>
	/// <日期>2009.8.24</日期>
	/// </summary>
	public class FirmHoldSumQueryResponseVO : ResponseVO
    {
        private FirmHoldSumQueryResultVO RESULT;
  
        private FirmHoldSumQueryResultListVO RESULTLIST;

        public FirmHoldSumQueryResultVO Result
        {
            get { return this.RESULT; }
        }
        
        public FirmHoldSumQueryResultListVO ResultList
        {
            get { return this.RESULTLIST; }
        }
        
        protected override void SetProtocolName()
        {
            // Enum ToString yields the member name, so the header reads firmhold_sum, and renaming
            // that member changes it.
            this.protocolName = EProtocolName.firmhold_sum.ToString();
        }

        public override String ToString()
        {
            StringBuilder sbTmp = new StringBuilder();
            sbTmp.Append("##########" + this.protocolName + "##########\r\n");
            if(RESULT != null)
                sbTmp.Append(this.RESULT.ToString());
            else
                sbTmp.Append("RESULT为null");
			sbTmp.Append("\r\n");
            // When the list is present but empty, nothing follows the result line. A null list
            // prints the marker text instead.
            if (RESULTLIST != null)
            {
                if (RESULTLIST.FirmHoldSumList != null)
                {
                    for (int i = 0; i < RESULTLIST.FirmHoldSumList.Count; i++)
                    {
                        // Each row's own ToString is called directly, so every element of a
                        // non-null list must itself be non-null.
                        sbTmp.Append(RESULTLIST.FirmHoldSumList[i].ToString() + "\r\n");
                    }
                }
                else
                    sbTmp.Append("RESULTLIST.FirmHoldSumList为null");
            }
            else
                sbTmp.Append("RESULTLIST为null");
						
			return sbTmp.ToString();
		}
	}
}
