/*
 * Wraps the commodity_query response as a single result plus a list of result rows, which callers
 * can read but not set. ToString writes the protocol banner, the result and the rows, in that
 * order.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using TimebargainProtocol.Zenvovel.VO.TimebargainResultVO.TimebargainTradeResultVO;
using TimebargainProtocol.Zenvovel.VO.TimebargainResultListVO.TimebargainTradeResultListVO;

namespace TimebargainProtocol.Zenvovel.VO.TimebargainResponseVO.TimebargainTradeResponseVO
{
    /// <summary>
    /// 商品基础信息查询响应VO
    /// </summary>
    public class CommodityQueryResponseVO : ResponseVO
    {
        private CommodityQueryResultVO RESULT;

        public CommodityQueryResultVO Result
        {
            get { return RESULT; }
        }

        /// <summary>
        /// Backing field for ResultList. ToString reads its ResultCollection to get the row text.
        /// </summary>
        private CommodityQueryResultListVO RESULTLIST;

        public CommodityQueryResultListVO ResultList
        {
            get { return RESULTLIST; }
        }

        /// <summary>
        /// 设置协议名称
        /// </summary>
        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.commodity_query.ToString();
        }

        public override string ToString()
        {
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("##########" + protocolName + "##########\r\n");
            // A null result prints the RESULT为null marker instead of its text.
            if (RESULT != null)
            {
                stringBuilder.Append(RESULT.ToString());
            }
            else
            {
                stringBuilder.Append("RESULT为null");
            }
            // There are two levels of null here. A null list prints RESULTLIST为null, but a list
            // with a null ResultCollection prints nothing, so the two cases look different in the
            // output. Rows are joined with no separator.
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
