/*
 * Holds the reply to the commodity_query protocol: a CommodityQueryResultVO and a
 * CommodityQueryResultListVO, both read-only and never assigned within this class. ToString uses
 * the same layout as IssueCommodityQueryResponseVO. It writes the header, then the result text or
 * a RESULT-is-null marker, then every row of ResultCollection in index order or a
 * RESULTLIST-is-null marker.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using IssueProtocol.Zenvovel.VO.IssueResultVO.IssueTradeResultVO;
using IssueProtocol.Zenvovel.VO.IssueResultListVO.IssueTradeResultListVO;

namespace IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueTradeResponseVO
{
    public class CommodityQueryResponseVO : ResponseVO
    {
        #region FIELD

        private CommodityQueryResultVO RESULT;
        private CommodityQueryResultListVO RESULTLIST;

        #endregion

        /// <summary>
        /// 消息接受方
        /// </summary>
        public CommodityQueryResultVO Result
        {
            get { return RESULT; }
        }

        /// <summary>
        /// 消息接受方
        /// </summary>
        public CommodityQueryResultListVO ResultList
        {
            get { return RESULTLIST; }
        }

        #region METHOD

        public override string ToString()
        {
            StringBuilder Message = new StringBuilder();
            Message.Append("##########" + protocolName + "##########\r\n");
            if (RESULT != null)
            {
                Message.Append(RESULT.ToString());
            }
            else
            {
                Message.Append("RESULT为null");
            }

            // A null RESULTLIST prints its marker, but a list whose ResultCollection is null
            // prints nothing, so the two cases look different in the dump.
            if (RESULTLIST != null)
            {
                if (RESULTLIST.ResultCollection != null)
                {
                    for (int i = 0; i < RESULTLIST.ResultCollection.Count;i++ )
                    {
                        Message.Append(RESULTLIST.ResultCollection[i].ToString());
                    }
                }
            }
            else
            {
                Message.Append("RESULTLIST为null");
            }
            return Message.ToString();
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.commodity_query.ToString();
        }

        #endregion
    }
}
