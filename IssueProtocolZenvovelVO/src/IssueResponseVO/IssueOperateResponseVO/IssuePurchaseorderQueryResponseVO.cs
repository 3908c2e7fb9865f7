/*
 * Wraps a purchase-order query reply under the trust_purchaseorder_query protocol name. It holds
 * one result object and a list of per-row records, both exposed read-only and never assigned in
 * this class. ToString writes the header, then the result or a RESULT为null marker, then each row's
 * text in list order.
 */
using System.Linq;
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using IssueProtocol.Zenvovel.VO.IssueResultListVO.IssueOperateResultListVO;
using IssueProtocol.Zenvovel.VO.IssueResultVO.IssueOperateResultVO;

namespace IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO
{
    public class IssuePurchaseorderQueryResponseVO : ResponseVO
    {
        private IssuePurchaseorderQueryResultVO RESULT;
        private IssuePurchaseorderQueryResultListVO RESULTLIST;

        public IssuePurchaseorderQueryResultVO Result
        {
            get { return RESULT; }
        }

        public IssuePurchaseorderQueryResultListVO ResultList
        {
            get { return RESULTLIST; }
        }

        /// <summary>
        /// 响应协议ToString函数。
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("##########" + protocolName + "##########\r\n");
            //响应协议结果集
            if (RESULT != null)
            {
                sb.Append(RESULT.ToString());
            }
            else
            {
                sb.Append("RESULT为null");
            }

            if (RESULTLIST != null)
            {
                // A list object whose collection is null prints nothing at all. By contrast, a
                // null list object prints RESULTLIST为null.
                if (RESULTLIST.ResultCollection != null)
                {
                    // Rows are appended back to back with no separator, so consecutive rows run
                    // together on one line.
                    for (int i = 0; i < RESULTLIST.ResultCollection.Count; i++)
                    {
                        sb.Append(RESULTLIST.ResultCollection[i].ToString());
                    }
                }
            }
            else
            {
                sb.Append("RESULTLIST为null");
            }
            return sb.ToString();
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.trust_purchaseorder_query.ToString();
        }
    }
}
