/*
 * Trade-side responses for the commodity query and the long/short position query, each derived
 * from ResponseVO with read-only result fields that no member here assigns. ToString renders the
 * protocolName header followed by whichever result parts are present. Unlike the operate-side
 * responses, a missing RESULT or RESULTLIST simply adds nothing.
 */
using CommunicateInterface.Zenvovel.VO.XmlVO;
using IssueProtocol.Zenvovel.VO.IssueResultVO.IssueTradeResultVO;
using IssueProtocol.Zenvovel.VO.IssueResultListVO.IssueTradeResultListVO;

namespace IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueTradeResponseVO
{
    /// <summary>
    /// 查询品种数据返回VO
    /// </summary>
    public class CommodityQueryResponseVO : ResponseVO
    {
        private CommodityQueryResultVO RESULT;
        private CommodityQueryResultListVO RESULTLIST;

        public CommodityQueryResultVO Result
        {
            get { return RESULT; }
        }

        public CommodityQueryResultListVO ResultList
        {
            get { return RESULTLIST; }
        }


        public override string ToString()
        {
            System.Text.StringBuilder strReturn = new System.Text.StringBuilder();
            strReturn.Append("##########" + protocolName + "##########\r\n");
            // When RESULT and RESULTLIST are both null, the output is the header line alone.
            if (RESULT != null)
            {
                strReturn.Append(RESULT.ToString());
            }
            if (RESULTLIST != null)
            {
                if (RESULTLIST.ResultCollection != null)
                {
                    // Row texts are appended in list order with no separator between them.
                    for (int i = 0; i < RESULTLIST.ResultCollection.Count; i++)
                    {
                        strReturn.Append(RESULTLIST.ResultCollection[i].ToString());
                    }
                }
            }
            return strReturn.ToString();
        }

        /// <summary>
        /// Shares commodity_query with CommodityQueryRequestVO, so the request and reply headers
        /// show the same name.
        /// </summary>
        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.commodity_query.ToString();
        }

    }

    #region  多空持仓量查询返回VO
    /// <summary>
    /// Paired with OrderBuySellQtyQueryRequestVO; both use query_buyorsell_quantity, and only
    /// RESULT is rendered.
    /// </summary>
    public class OrderBuySellQtyQueryResponseVO : ResponseVO
    {
        private OrderBuySellQtyQueryResultVO RESULT;
        public OrderBuySellQtyQueryResultVO Result
        {
            get { return RESULT; }
        }
        public override string ToString()
        {
            System.Text.StringBuilder strReturn = new System.Text.StringBuilder();
            strReturn.Append("##########" + protocolName + "##########\r\n");
            if (RESULT != null)
            {
                strReturn.Append(RESULT.ToString());
            }

            return strReturn.ToString();
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.query_buyorsell_quantity.ToString();
        }
    }
    #endregion
}
