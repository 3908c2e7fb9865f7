/*
 * Holds the reply to the special assignment plan query: a common result plus a list whose items
 * are IssueSpecassignOrderQueryResultCollectionVO records. ToString writes a header, the result's
 * text or a null marker, then each plan's tags in list order. IssuesPecassignOrderQueryRequestVO
 * creates this type.
 */
using System;
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using IssueProtocol.Zenvovel.VO.IssueResultVO.IssueOperateResultVO;
using IssueProtocol.Zenvovel.VO.IssueResultListVO.IssueOperateResultListVO;
using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueOperateResultCollectionVO;

namespace IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO
{
    /// <summary>
    /// 专场指派方案查询返回对象
    /// </summary>
    public class IssueSpecassignOrderQueryResponseVO : ResponseVO
    {
        #region 私有成员变量------------------------------
        /// <summary>
        /// 公用返回数据包
        /// </summary>
        private IssueSpecassignOrderQueryResultVO RESULT;
        /// <summary>
        /// 交易返回数据包
        /// </summary>
        private IssueSpecassignOrderQueryResultListVO RESULTLIST;
        #endregion

        /// <summary>
        /// 属性
        /// </summary>
        public IssueSpecassignOrderQueryResultVO Result
        {
          // Returns the stored reference; callers share the same result object.
          get { return RESULT; }
        }

        public IssueSpecassignOrderQueryResultListVO ResultList
        {
          get { return RESULTLIST; }
        }
        
        /// <summary>
        /// 返回参数字符串主键
        /// </summary>
        /// <returns></returns>
        public override String ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("##########" + protocolName + "##########\r\n");
            // A null RESULT appends a marker and does not throw; the list section is still written
            // after it.
            if (RESULT != null)
            {
                sb.Append(RESULT.ToString());
            }
            else
            {
                sb.Append("RESULT为null");
            }

            // A null RESULTLIST appends its marker. A null ResultCollection appends nothing, and
            // an empty collection also appends nothing.
            if (RESULTLIST != null)
            {
                if (RESULTLIST.ResultCollection != null)
                {
                    // Each plan's ToString output, e.g. "<COI>..</COI>...<AF>..</AF>", is
                    // concatenated in index order with no separator. Elements must be non-null.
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
            // Uses the same name as the request class's SetProtocolName, so the request and
            // response headers match.
            protocolName = EProtocolName.issue_specassign_order_query.ToString();
        }
    }
}
