/*
 * Holds the reply to the enable-delivery query: a common result and a list of records, each
 * exposed read-only. ToString writes a header, then the result's text or a null marker, then every
 * record's text in list order. This is the response type that IssueEnableDeliveryQueryRequestVO
 * creates.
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
    /// 可交收预约号查询返回对象
    /// </summary>
    public class IssueEnableDeliveryQueryResponseVO : ResponseVO
    {
        #region 私有成员变量------------------------------
        /// <summary>
        /// 公用返回数据包
        /// </summary>
        private IssueEnableDeliveryQueryResultVO RESULT;
        /// <summary>
        /// 交易返回数据包
        /// </summary>
        private IssueEnableDeliveryQueryResultListVO RESULTLIST;
        #endregion

        /// <summary>
        /// 属性
        /// </summary>
        public IssueEnableDeliveryQueryResultVO Result
        {
          // The stored reference is returned directly, not a copy.
          get { return RESULT; }
        }

        public IssueEnableDeliveryQueryResultListVO ResultList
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
            // A missing RESULT appends the "RESULT为null" marker instead of throwing, and the list
            // is still written afterwards.
            if (RESULT != null)
            {
                sb.Append(RESULT.ToString());
            }
            else
            {
                sb.Append("RESULT为null");
            }

            // A null RESULTLIST gives its own marker. A list whose ResultCollection is null
            // appends nothing, so an empty tail can mean either no collection or zero records.
            if (RESULTLIST != null)
            {
                if (RESULTLIST.ResultCollection != null)
                {
                    // Records are joined in index order with no separator. ToString is called on
                    // each element, so each element must be non-null.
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
            // This name matches the one set by the request class for this query.
            protocolName = EProtocolName.issue_enable_delivery_query.ToString();
        }
    }
}
