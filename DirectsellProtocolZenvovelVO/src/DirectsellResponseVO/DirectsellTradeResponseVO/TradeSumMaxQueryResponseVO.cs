/*
 * Carries the reply to the query for orderable totals and the maximum orderable amount as one
 * result object plus a list of result items. ToString dumps a protocol header, the result or a
 * null marker, then each list item in turn.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;

using DirectsellProtocol.Zenvovel.VO.DirectsellResultVO.DirectsellTradeResultVO;
using DirectsellProtocol.Zenvovel.VO.DirectsellResultListVO.DirectsellTradeResultListVO;

namespace DirectsellProtocol.Zenvovel.VO.DirectsellResponseVO.DirectsellTradeResponseVO
{
    /// <summary>
    /// 可委托汇总及最大可委托
    /// </summary>
    public class TradeSumMaxQueryResponseVO : ResponseVO
    {
        private TradeSumMaxQueryResultVO RESULT;

        public TradeSumMaxQueryResultVO Result
        {
            get { return RESULT; }
        }

        /// <summary>
        /// This field has no access modifier, so it is private by C# default, the same as RESULT.
        /// </summary>
        TradeSumMaxQueryResultListVO RESULTLIST;

        public TradeSumMaxQueryResultListVO ResultList
        {
            get { return RESULTLIST; }
        }


        public override string ToString()
        {
            StringBuilder stringBuilder = new StringBuilder();

            stringBuilder.Append("##########" + protocolName + "##########\r\n");
            if (RESULT != null)
            {
                stringBuilder.Append(RESULT.ToString());
            }
            else
            {
                stringBuilder.Append("RESULT为null");
            }

            // The marker appears only when RESULTLIST is null. A null or empty ResultCollection
            // adds no text.
            if (RESULTLIST != null)
            {
                if (RESULTLIST.ResultCollection != null)
                {
                    for (int i = 0; i < RESULTLIST.ResultCollection.Count; i++)
                    {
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

        /// <summary>
        /// 设置协议名称
        /// </summary>
        protected override void SetProtocolName()
        {
            // The enum member trade_sum_query_max supplies the protocol text.
            protocolName = EProtocolName.trade_sum_query_max.ToString();
        }
    }
}
