/*
 * Holds the reply to the trade detail query by serial number. It has a TradeDetailQueryResultVO
 * header, whose text carries the total count and query direction, and a list wrapper of rows.
 * ToString writes the banner with the trade_query name, then the header, then each row in list
 * order.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;

using IssueProtocol.Zenvovel.VO.IssueResultVO.IssueTradeResultVO;
using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueTradeResultCollectionVO;
using IssueProtocol.Zenvovel.VO.IssueResultListVO.IssueTradeResultListVO;
using IssueProtocol.Zenvovel.VO.IssueResultVO.IssueOperateResultVO;


namespace IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueTradeResponseVO
{
    /// <summary>
    /// 明细(按流水)查询响应VO
    /// </summary>
    public class TradeDetailQueryResponseVO : ResponseVO
    {
        #region 变量
        /// <summary>
        /// Both fields are only read here, and ToString handles either one being null.
        /// </summary>
        TradeDetailQueryResultVO RESULT;
        TradeDetailQueryResultListVO RESULTLIST;
        #endregion

        #region Get方法
        /// <summary>
        /// 响应结果
        /// </summary>
        public TradeDetailQueryResultVO Result
        {
            get { return RESULT; }
        }
        /// <summary>
        /// 响应结果列表
        /// </summary>
        public TradeDetailQueryResultListVO ResultList
        {
            get { return RESULTLIST; }
        }
        #endregion

        /// <summary>
        /// Output order: banner, then the header text or "RESULT为null", then the rows. If
        /// RESULTLIST is null, "RESULTLIST为null" is appended. If only ResultCollection is null, no
        /// rows and no marker appear. An empty collection also adds nothing.
        /// </summary>
        public override string ToString()
        {
            StringBuilder s = new StringBuilder();

            s.Append("##########" + protocolName + "##########\r\n");

            //响应结果
            if (RESULT != null)
            {
                s.Append(RESULT.ToString());
            }
            else
            {
                s.Append("RESULT为null");
            }

            //响应结果列表
            if (RESULTLIST != null)
            {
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
			this.protocolName = EProtocolName.trade_query.ToString();
		}
    }
}
