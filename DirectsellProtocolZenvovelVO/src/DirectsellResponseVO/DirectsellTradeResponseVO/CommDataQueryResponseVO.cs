/*
 * Carries the reply to the market-data query as one summary result object plus a list of result
 * items, both exposed read-only. ToString turns both into a readable dump under a header built
 * from protocolName, and SetProtocolName fills protocolName from the enum.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;

using DirectsellProtocol.Zenvovel.VO.DirectsellResultVO.DirectsellTradeResultVO;
using DirectsellProtocol.Zenvovel.VO.DirectsellResultListVO.DirectsellTradeResultListVO;

namespace DirectsellProtocol.Zenvovel.VO.DirectsellResponseVO.DirectsellTradeResponseVO
{
    /// <summary>
    /// 查询行情（包括A/B/C/当日行情）
    /// </summary>
    public class CommDataQueryResponseVO : ResponseVO
    {
        /// <summary>
        /// Result and ResultList return these fields as stored, so either may be null and callers
        /// should check before use.
        /// </summary>
        private CommDataQueryResultVO RESULT;

        public CommDataQueryResultVO Result
        {
            get { return RESULT; }
        }

        private CommDataQueryResultListVO RESULTLIST;
        public CommDataQueryResultListVO ResultList
        {
            get { return RESULTLIST; }
        }

        /// <summary>
        /// 设置协议名称
        /// </summary>
        protected override void SetProtocolName()
        {
            // An enum's ToString gives the member name, so the stored text is
            // commodity_data_query.
            protocolName = EProtocolName.commodity_data_query.ToString();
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

            // A null list prints a marker, but a list whose ResultCollection is null or empty adds
            // nothing. Items follow each other with no separator.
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
    }
}
