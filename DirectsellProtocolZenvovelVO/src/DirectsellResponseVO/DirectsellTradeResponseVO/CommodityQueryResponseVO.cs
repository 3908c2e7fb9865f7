/*
 * Holds the reply to the basic commodity information query and exposes one result object and one
 * list of result items, neither with a setter. ToString prints a header from protocolName, then
 * the result or a null marker, then every list item in order.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;

using DirectsellProtocol.Zenvovel.VO.DirectsellResultVO.DirectsellTradeResultVO;
using DirectsellProtocol.Zenvovel.VO.DirectsellResultListVO.DirectsellTradeResultListVO;

namespace DirectsellProtocol.Zenvovel.VO.DirectsellResponseVO.DirectsellTradeResponseVO
{
    /// <summary>
    /// 商品基础信息
    /// </summary>
    public class CommodityQueryResponseVO : ResponseVO
    {
        private CommodityQueryResultVO RESULT;

        public CommodityQueryResultVO Result
        {
            get { return RESULT; }
        }

        private CommodityQueryResultListVO RESULTLIST;
        public CommodityQueryResultListVO ResultList
        {
            get { return RESULTLIST; }
        }

        public override string ToString()
        {
            StringBuilder stringBuilder = new StringBuilder();

            // With protocolName set to commodity_query, the header reads
            // ##########commodity_query########## followed by CR LF.
            stringBuilder.Append("##########" + protocolName + "##########\r\n");
            if (RESULT != null)
            {
                stringBuilder.Append(RESULT.ToString());
            }
            else
            {
                stringBuilder.Append("RESULT为null");
            }

            // Only a null RESULTLIST prints the marker. A null or empty ResultCollection inside it
            // leaves no trace in the output.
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
            // Enum ToString yields the member name commodity_query as the protocol text.
            protocolName = EProtocolName.commodity_query.ToString();
        }
    }
}
