/*
 * Holds the reply to the commodity data query: a common result and a list of commodity records,
 * both read-only. ToString writes a header, the result's text or a null marker, then each record's
 * text in list order. The protocol name is commodity_data_query.
 */
using System;
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using IssueProtocol.Zenvovel.VO.IssueResultVO.IssueTradeResultVO;
using IssueProtocol.Zenvovel.VO.IssueResultListVO.IssueTradeResultListVO;
using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueTradeResultCollectionVO;

namespace IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueTradeResponseVO
{
    /// <summary>
    /// 商品数据查询返回对象
    /// </summary>
    public class CommDataQueryResponseVO : ResponseVO
    {
        #region 私有成员变量------------------------------
        /// <summary>
        /// 公用返回数据包
        /// </summary>
        private CommDataQueryResultVO RESULT;
        /// <summary>
        /// 交易返回数据包
        /// </summary>
        private CommDataQueryResultListVO RESULTLIST;
        #endregion

        /// <summary>
        /// 属性
        /// </summary>
        public CommDataQueryResultVO Result
        {
          // Returns the stored reference, so callers share the object held here.
          get { return RESULT; }
        }

        public CommDataQueryResultListVO ResultList
        {
          get { return RESULTLIST; }
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.commodity_data_query.ToString();
        }
        /// <summary>
        /// 返回参数字符串主键
        /// </summary>
        /// <returns></returns>
        public override String ToString()
        {
            // The header is protocolName between ten '#' on each side, followed by CRLF.
            StringBuilder sb = new StringBuilder();
            sb.Append("##########" + protocolName + "##########\r\n");
            // A missing RESULT is reported with a marker rather than an exception, and the list
            // section still follows.
            if (RESULT != null)
            {
                sb.Append(RESULT.ToString());
            }
            else
            {
                sb.Append("RESULT为null");
            }

            // A null list gives a marker. A list with a null ResultCollection appends nothing, so
            // no marker shows in that case.
            if (RESULTLIST != null)
            {
                if (RESULTLIST.ResultCollection != null)
                {
                    // Records are joined in index order with no separator. Every element must be
                    // non-null, since ToString is called on it.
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
    }
}
