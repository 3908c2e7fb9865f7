/*
 * Holds the reply to the purchase-application query: a single result object, plus a list wrapper
 * whose ResultCollection holds the rows. Both are exposed through read-only properties. ToString
 * turns the whole reply into text in this order: the banner from protocolName, then the result,
 * then each row in list order.
 */
using System.Text;

using CommunicateInterface.Zenvovel.VO.XmlVO;
using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueOperateResultCollectionVO;
using IssueProtocol.Zenvovel.VO.IssueResultListVO.IssueOperateResultListVO;
using IssueProtocol.Zenvovel.VO.IssueResultVO.IssueOperateResultVO;


namespace IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO
{
    /// <summary>
    /// 可申请交购申请单查询响应VO
    /// </summary>
    public class IssuePurchasetradeQueryResponseVO : ResponseVO
    {
        /// <summary>
        /// Both fields are only read by this class, and ToString allows for either one being null.
        /// </summary>
        private IssuePurchasetradeQueryResultVO RESULT;
        private IssuePurchasetradeQueryResultListVO RESULTLIST;

        /// <summary>
        /// 响应结果
        /// </summary>
        public IssuePurchasetradeQueryResultVO Result
        {
            get { return RESULT; }
        }
        /// <summary>
        /// 响应结果列表
        /// </summary>
        public IssuePurchasetradeQueryResultListVO ResultList
        {
            get { return RESULTLIST; }
        }

        /// <summary>
        /// A null RESULT writes the marker "RESULT为null" in its place, and a null RESULTLIST writes
        /// "RESULTLIST为null". A list whose ResultCollection is null or empty adds nothing. Example:
        /// a result plus two rows gives the banner, the result text, then row 0 and row 1, all run
        /// together.
        /// </summary>
        public override string ToString()
        {
            StringBuilder s = new StringBuilder();

            s.Append("##########" + protocolName + "##########\r\n");

            // 响应结果
            if (RESULT != null)
            {
                s.Append(RESULT.ToString());
            }
            else
            {
                s.Append("RESULT为null");
            }

            // 响应结果列表
            if (RESULTLIST != null)
            {
                // This inner check lets a list object without a collection pass silently, with no
                // marker text.
                if (RESULTLIST.ResultCollection != null)
                {
                    for (int i = 0; i < RESULTLIST.ResultCollection.Count; i++)
                    {
                        s.Append(RESULTLIST.ResultCollection[i].ToString());
                    }
                }
            }
            else
            {
                s.Append("RESULTLIST为null");
            }

            return s.ToString();
        }

        /// <summary>
        /// 装载返回协议名
        /// </summary>
        protected override void SetProtocolName()
        {
            this.protocolName = EProtocolName.trusttrade_query.ToString();
        }
    }
}
