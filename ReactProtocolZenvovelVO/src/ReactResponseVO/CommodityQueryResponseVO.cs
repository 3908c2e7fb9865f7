/*
 * Holds the reply to a commodity query: a return-code result and a list of commodity records, both
 * exposed read-only. The protocol name is set from the commodity_query enum member. ToString
 * prints a header, the result, then each commodity record on its own line.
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
	/// <功能>客户品种信息查询返回字段结构</功能>
	/// <日期>2009.8.24</日期>
	/// </summary>
	public class CommodityQueryResponseVO : ResponseVO
    {
        /// <summary>
        /// No member of this class assigns RESULT or RESULTLIST; the getters only return what the
        /// fields hold.
        /// </summary>
        private CommodityQueryResultVO RESULT;
  
        private CommodityQueryResultListVO RESULTLIST;

        public CommodityQueryResultVO Result
        {
            get { return this.RESULT; }
        }
        
        public CommodityQueryResultListVO ResultList
        {
            get { return this.RESULTLIST; }
        }
        
        protected override void SetProtocolName()
        {
            this.protocolName = EProtocolName.commodity_query.ToString();
        }

        public override String ToString()
        {
            StringBuilder sbTmp = new StringBuilder();
            sbTmp.Append("##########" + this.protocolName + "##########\r\n");
            // Each null level is replaced by marker text, so printing a partly filled reply does
            // not throw.
            if(RESULT != null)
                sbTmp.Append(this.RESULT.ToString());
            else
                sbTmp.Append("RESULT为null");
			sbTmp.Append("\r\n");
            if (RESULTLIST != null)
            {
                if (RESULTLIST.CommodityList != null)
                {
                    for (int i = 0; i < RESULTLIST.CommodityList.Count; i++)
                    {
                        sbTmp.Append(RESULTLIST.CommodityList[i].ToString() + "\r\n");
                    }
                }
                else
                    sbTmp.Append("RESULTLIST.CommodityList为null");
            }
            else
                sbTmp.Append("RESULTLIST为null");
						
			return sbTmp.ToString();
		}

	}
}
