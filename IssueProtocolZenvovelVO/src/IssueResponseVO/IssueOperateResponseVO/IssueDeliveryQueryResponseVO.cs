/*
 * Holds the reply to the delivery query: a common result and a list of delivery records, each
 * exposed read-only. ToString writes a header, then the result's own text or a null marker, then
 * every record's text in list order. The two parts are handled independently, so either can be
 * missing without stopping the other.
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
    /// 交收查询返回对象
    /// </summary>
    public class IssueDeliveryQueryResponseVO : ResponseVO
    {
        #region 私有成员变量------------------------------
        /// <summary>
        /// 公用返回数据包
        /// </summary>
        private IssueDeliveryQueryResultVO RESULT;
        /// <summary>
        /// 交易返回数据包
        /// </summary>
        private IssueDeliveryQueryResultListVO RESULTLIST;
        #endregion

        /// <summary>
        /// 属性
        /// </summary>
        public IssueDeliveryQueryResultVO Result
        {
          // Returns the stored reference itself, so callers see and share the same object.
          get { return RESULT; }
        }

        public IssueDeliveryQueryResultListVO ResultList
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
            // Null RESULT is not an error; the literal marker is appended instead so the dump
            // shows which part was missing.
            if (RESULT != null)
            {
                sb.Append(RESULT.ToString());
            }
            else
            {
                sb.Append("RESULT为null");
            }

            // Three cases: a null list gives the "RESULTLIST为null" marker. A list with a null
            // ResultCollection appends nothing. Otherwise each record is appended.
            if (RESULTLIST != null)
            {
                if (RESULTLIST.ResultCollection != null)
                {
                    // Records are concatenated in index order with no separator; for two records
                    // the text is record 0 immediately followed by record 1. Every element must be
                    // non-null, because ToString is called on each one.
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
            // Uses issue_delivery_query for the header that ToString writes.
            protocolName = EProtocolName.issue_delivery_query.ToString();
        }
    }
}
