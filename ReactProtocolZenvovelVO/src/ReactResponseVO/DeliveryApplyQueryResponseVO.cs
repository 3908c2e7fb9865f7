/*
 * Holds the reply to a delivery-application query: a return-code result plus a list of application
 * records, each readable but not settable. The protocol name comes from the delivery_query enum
 * member. ToString prints a header, the result and one line per record.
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
	/// <功能>交割申报查询返回字段结构</功能>
	/// <日期>2009.8.24</日期>
	/// </summary>
	public class DeliveryApplyQueryResponseVO : ResponseVO
    {
        /// <summary>
        /// Both fields are only read in this class; nothing here assigns them, so the properties
        /// pass on whatever they hold.
        /// </summary>
        private DeliveryApplyQueryResultVO RESULT;
  
        private DeliveryApplyQueryResultListVO RESULTLIST;

        public DeliveryApplyQueryResultVO Result
        {
            get { return this.RESULT; }
        }
        
        public DeliveryApplyQueryResultListVO ResultList
        {
            get { return this.RESULTLIST; }
        }
        
        protected override void SetProtocolName()
        {
            this.protocolName = EProtocolName.delivery_query.ToString();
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
            // The outer object and its inner list are checked separately, so the marker text shows
            // which level was missing.
            if (RESULTLIST != null)
            {
                if (RESULTLIST.DeliveryApplyInfoList != null)
                {
                    for (int i = 0; i < RESULTLIST.DeliveryApplyInfoList.Count; i++)
                    {
                        sbTmp.Append(RESULTLIST.DeliveryApplyInfoList[i].ToString() + "\r\n");
                    }
                }
                else
                    sbTmp.Append("RESULTLIST.DeliveryApplyInfoList为null");
            }
            else
                sbTmp.Append("RESULTLIST为null");
						
			return sbTmp.ToString();
		}

	}
}
