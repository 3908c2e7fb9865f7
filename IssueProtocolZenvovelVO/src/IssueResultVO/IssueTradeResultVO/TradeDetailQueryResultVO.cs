/*
 * Header result of the trade detail query. Besides RETCODE and MESSAGE, it holds the total record
 * count and the query direction as strings. TradeDetailQueryResponseVO writes this text before the
 * rows.
 */
using System;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using System.Text;

namespace IssueProtocol.Zenvovel.VO.IssueResultVO.IssueTradeResultVO
{
    /// <summary>
    /// 明细(按流水)查询结果
    /// </summary>
    public class TradeDetailQueryResultVO : ResultVO
    {
        /// <summary>
        /// 总记录数
        /// </summary>
        public string TotalCount
        {
            get { return TC; }
        }

        /// <summary>
        /// 查询方向,1:从尾到头,2:从头到尾,3:首尾一致
        /// </summary>
        public string QueryDirect
        {
            // Returns REW as received, for example "2", without checking it against the three
            // codes in the summary.
            get { return REW; }
        }
        public override string ToString()
        {
            // 响应结果文本
            StringBuilder s = new StringBuilder();

            s.Append(@"<RETCODE>" + RETCODE + "</RETCODE>");
            s.Append(@"<MESSAGE>" + MESSAGE + "</MESSAGE>");
            s.Append(@"<TC>" + TC + "</TC>");
            s.Append(@"<REW>" + REW + "</REW>");

            return s.ToString();
        }

        #region 标识叶节点
        /// <summary>
        /// Both fields default to empty strings, so TotalCount is "" rather than "0" when absent.
        /// </summary>
        private string TC = String.Empty;
        private string REW = String.Empty;
        #endregion
    }
}
