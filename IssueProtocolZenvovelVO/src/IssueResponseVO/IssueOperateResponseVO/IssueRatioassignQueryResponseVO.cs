/*
 * Holds the reply to the issue ratio assignment query. It keeps a single result and a list wrapper
 * of rows, both read-only. ToString writes the banner, the result, and then every row from
 * ResultList.ResultCollection. SetProtocolName stores the issue_ratioassign_query name that the
 * banner uses.
 */
using System.Text;

using CommunicateInterface.Zenvovel.VO.XmlVO;
using IssueProtocol.Zenvovel.VO.IssueResultVO.IssueTradeResultVO;
using IssueProtocol.Zenvovel.VO.IssueResultVO.IssueOperateResultVO;
using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueTradeResultCollectionVO;
using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueOperateResultCollectionVO;
using IssueProtocol.Zenvovel.VO.IssueResultListVO.IssueOperateResultListVO;

namespace IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO
{
    /// <summary>
    ///发行定配查询响应VO
    /// </summary>
    public class IssueRatioassignQueryResponseVO : ResponseVO
    {
        /// <summary>
        /// Both fields are read but never assigned in this class, so they are null until filled.
        /// ToString checks each one before use.
        /// </summary>
        IssueRatioassignQueryResultVO RESULT;

        IssueRatioassignQueryResultListVO RESULTLIST;


        /// <summary>
        /// 响应结果
        /// </summary>
        public IssueRatioassignQueryResultVO Result
        {
            get { return RESULT; }
        }

        /// <summary>
        /// 响应结果列表
        /// </summary>
        public IssueRatioassignQueryResultListVO ResultList
        {
            get { return RESULTLIST; }
        }
       
        /// <summary>
        /// The order is fixed: banner, then the result or "RESULT为null", then the rows. If
        /// RESULTLIST is null, "RESULTLIST为null" is appended. If only its ResultCollection is null,
        /// nothing is appended. With three rows, their ToString texts follow one another at indexes
        /// 0, 1 and 2.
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
                // Guards the Count and indexer calls below against a null collection.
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
			this.protocolName = EProtocolName.issue_ratioassign_query.ToString();
		}
    }
}
