/*
 * Carries the reply to the order query under the my_order_query protocol name. It holds an
 * OrderQueryResultVO with the total record count and latest order time, and a list of
 * OrderInfoCollectionVO entries, both read-only. ToString prints the summary and then each order
 * on its own line, with marker text for whichever level is null.
 */
using System;
using System.Text;
using UtilCommon;
using CommunicateInterface;
using QuoteProtocol.Zenvovel.VO.QuoteResultListVO;
using QuoteProtocol.Zenvovel.VO.QuoteResultVO;
using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace QuoteProtocol.Zenvovel.VO.QuoteResponseVO
{
    public class OrderQueryResponseVO : ResponseVO
    {
        private OrderQueryResultVO RESULT = null;
        private OrderQueryResultListVO RESULTLIST = null;

        public OrderQueryResultVO Result
        {
            get { return RESULT; }
        }

        public OrderQueryResultListVO ResultList
        {
            get { return RESULTLIST; }
        }

        protected override void SetProtocolName()
        {
            this.protocolName = EProtocolName.my_order_query.ToString();
        }

        /// <summary>
        /// The summary and list sections are independent. A null summary still lets the orders
        /// print, and a null OrderList prints its marker after the summary.
        /// </summary>
        public override String ToString()
        {
            StringBuilder strVar = new StringBuilder();
            strVar.Append("##########" + protocolName + "##########\r\n");
            if (RESULT != null)
            {
                strVar.Append(RESULT.ToString());
            }
            else
            {
                strVar.Append("RESULT为null");
            }
            strVar.Append("\r\n");
            if (RESULTLIST != null)
            {
                if (RESULTLIST.OrderList != null)
                {
                    for (int i = 0; i < RESULTLIST.OrderList.Count; i++)
                    {
                        strVar.Append(RESULTLIST.OrderList[i].ToString() + "\r\n");
                    }
                }
                else
                {
                    strVar.Append("RESULTLIST.OrderList为null");
                }
            }
            else
            {
                strVar.Append("RESULTLIST为null");
            }
            return strVar.ToString();
        }
    }
}
