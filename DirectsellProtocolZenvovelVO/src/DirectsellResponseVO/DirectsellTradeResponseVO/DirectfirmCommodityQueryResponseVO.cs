/*
 * Wraps the reply to the quoted-commodity query for bidding trade as a single result object and a
 * list of result items, both read-only. ToString joins a protocol header, the result text or a
 * null marker, and the text of each list item.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;

using DirectsellProtocol.Zenvovel.VO.DirectsellResultVO.DirectsellTradeResultVO;
using DirectsellProtocol.Zenvovel.VO.DirectsellResultListVO.DirectsellTradeResultListVO;

namespace DirectsellProtocol.Zenvovel.VO.DirectsellResponseVO.DirectsellTradeResponseVO
{
    /// <summary>
    /// 查询报价商品信息（竞价交易）
    /// </summary>
    public class DirectfirmCommodityQueryResponseVO : ResponseVO
    {
        /// <summary>
        /// The properties hand back these fields directly, so a missing part of the reply shows up
        /// as null.
        /// </summary>
        private DirectfirmCommodityQueryResultVO RESULT;

        public DirectfirmCommodityQueryResultVO Result
        {
            get { return RESULT; }
        }

        private DirectfirmCommodityQueryResultListVO RESULTLIST;
        public DirectfirmCommodityQueryResultListVO ResultList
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

            // For a list of three items, their three ToString results are appended one after
            // another with nothing between them.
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
            // Sets protocolName to directfirm_commodity_query, the enum member's name.
            protocolName = EProtocolName.directfirm_commodity_query.ToString();
        }
    }
}
