/*
 * Holds the reply to the trade_query protocol: one summary result plus a list of result rows, both
 * read-only. SetProtocolName writes the enum member's name into the inherited protocolName, and
 * ToString uses it as the dump's header. This class only reads RESULT and RESULTLIST and never
 * assigns them.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using DirectsellProtocol.Zenvovel.VO.DirectsellResultVO.DirectsellTradeResultVO;
using DirectsellProtocol.Zenvovel.VO.DirectsellResultListVO.DirectsellTradeResultListVO;

namespace DirectsellProtocol.Zenvovel.VO.DirectsellResponseVO.DirectsellTradeResponseVO
{
    /// <summary>
    /// 成交明细查询响应VO
    /// </summary>
    public class TradeDetailQueryResponseVO : ResponseVO
    {
        /// <summary>
        /// Summary part of the reply; ToString shows "RESULT为null" when it is missing.
        /// </summary>
        private TradeDetailQueryResultVO RESULT;

        public TradeDetailQueryResultVO Result
        {
            get { return RESULT; }
        }

        private TradeDetailQueryResultListVO RESULTLIST;

        public TradeDetailQueryResultListVO ResultList
        {
            get { return RESULTLIST; }
        }

        /// <summary>
        /// 设置协议名称
        /// </summary>
        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.trade_query.ToString();
        }

        public override string ToString()
        {
            StringBuilder stringBuilder = new StringBuilder();
            // The header becomes "##########trade_query##########" followed by a CRLF.
            stringBuilder.Append("##########" + protocolName + "##########\r\n");
            if (RESULT != null)
            {
                stringBuilder.Append(RESULT.ToString());
            }
            else
            {
                stringBuilder.Append("RESULT为null");
            }
            if (RESULTLIST != null)
            {
                // A non-null list with a null collection prints no rows and no marker.
                if (RESULTLIST.ResultCollection != null)
                {
                    for (int i = 0; i < RESULTLIST.ResultCollection.Count; i++)
                    {
                        // Rows are appended back to back with no separator.
                        stringBuilder.Append(RESULTLIST.ResultCollection[i].ToString());
                    }
                }
            }
            else
            {
                stringBuilder.Append("RESULTLIST为null");
            }
            return stringBuilder.ToString();
        }
    }
}
