/*
 * Holds the reply to a delivery-bill query: a return-code result and a list of bill records behind
 * read-only properties. The protocol name is set from the delivery_bill_query enum member.
 * ToString writes a header, the result, then each bill record followed by a line break.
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
	/// <功能>交割单查询返回字段结构</功能>
	/// <日期>2009.8.24</日期>
	/// </summary>
	public class DeliveryBillQueryResponseVO : ResponseVO
    {
        private DeliveryBillQueryResultVO RESULT;
  
        /// <summary>
        /// No code in this class writes RESULTLIST; ResultList returns the field as it stands,
        /// which may be null.
        /// </summary>
        private DeliveryBillQueryResultListVO RESULTLIST;

        public DeliveryBillQueryResultVO Result
        {
            get { return this.RESULT; }
        }
        
        public DeliveryBillQueryResultListVO ResultList
        {
            get { return this.RESULTLIST; }
        }
        
        protected override void SetProtocolName()
        {
            this.protocolName = EProtocolName.delivery_bill_query.ToString();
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
            // A null result list or inner list yields marker text instead of an exception, so
            // incomplete replies can still be printed.
            if (RESULTLIST != null)
            {
                if (RESULTLIST.DeliveryBillInfoList != null)
                {
                    for (int i = 0; i < RESULTLIST.DeliveryBillInfoList.Count; i++)
                    {
                        sbTmp.Append(RESULTLIST.DeliveryBillInfoList[i].ToString() + "\r\n");
                    }
                }
                else
                    sbTmp.Append("RESULTLIST.DeliveryBillInfoList为null");
            }
            else
                sbTmp.Append("RESULTLIST为null");
						
			return sbTmp.ToString();
		}

	}
}
