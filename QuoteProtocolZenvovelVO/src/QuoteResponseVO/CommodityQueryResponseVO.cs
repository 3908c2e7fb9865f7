/*
 * Holds the reply to a commodity query: a single result object plus a list wrapper of commodity
 * entries, both exposed read-only. SetProtocolName stores commodity_query, matching
 * CommodityQueryRequestVO. ToString writes the header, then the result, then one line per
 * commodity.
 */
#region
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using QuoteProtocol.Zenvovel.VO.QuoteResultListVO;
using QuoteProtocol.Zenvovel.VO.QuoteResultVO;
#endregion

namespace QuoteProtocol.Zenvovel.VO.QuoteResponseVO
{
    public class CommodityQueryResponseVO : ResponseVO
    {

        #region 响应字段
        private CommodityQueryResultVO RESULT;

        private CommodityQueryResultListVO RESULTLIST;
        #endregion

        #region 实体
        /// <summary>
        /// response的实体
        /// </summary>
        public CommodityQueryResultVO Result
        {
            get { return RESULT; }
        }

        /// <summary>
        /// response的实体
        /// </summary>
        public CommodityQueryResultListVO ResultList
        {
            get { return RESULTLIST; }
        }

        #endregion

        protected override void SetProtocolName()
        {
            this.protocolName = EProtocolName.commodity_query.ToString();
        }

        public override string ToString()
        {
            StringBuilder stb = new StringBuilder();
            stb.Append("##########" + this.protocolName +
                       "##########\r\n");

            // A missing RESULT prints a marker text instead of throwing, so the dump still works
            // on a partly filled reply.
            if (this.RESULT != null)
            {
                stb.Append(this.RESULT.ToString());
            }
            else
            {
                stb.Append("RESULT为null");
            }
            stb.Append("\r\n");
            // Two null checks guard the list, one for the wrapper itself and one for its
            // CommodityList. With three commodities the loop writes three lines, each ending in
            // CRLF; an empty list adds nothing after the line break written above.
            if (this.RESULTLIST != null)
            {
                if (this.RESULTLIST.CommodityList != null)
                {
                    for (int i = 0; i < this.RESULTLIST.CommodityList.Count; i++)
                    {
                        stb.Append(this.RESULTLIST.CommodityList[i].ToString() +
                                   "\r\n");
                    }
                }
                else
                {
                    stb.Append("RESULTLIST.CommodityList为null");
                }
            }
            else
            {
                stb.Append("RESULTLIST为null");
            }
            return stb.ToString();
        }
    }
}
