/*
 * Holds the answer to a listing of resale applications. It has a summary result, which carries the
 * return code, message and a total count, and a list wrapper with one record per application.
 * ToString writes the header line, the summary, then every record in list order, and writes marker
 * texts where the summary or list object is null. SetProtocolName stores holdtoscore_query,
 * matching HoldtoScoreQueryRequestVO.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleOperateResultListVO;
using SaleProtocol.Zenvovel.VO.SaleResultVO.SaleTradeResultVO;
using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleTradeResultCollectionVO;
using SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleTradeResultListVO;

namespace SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleTradeResponseVO
{
    /// <summary>
    /// 查询转卖申请响应VO
    /// </summary>
    public class HoldtoScoreQueryResponseVO : ResponseVO
    {
        /// <summary>
        /// The summary and the record list are separate objects. The total count in RESULT is kept
        /// apart from the list, so nothing here checks that the count equals the number of records.
        /// </summary>
        private SaleProtocol.Zenvovel.VO.SaleResultVO.SaleTradeResultVO.HoldtoScoreQueryResultVO RESULT;
        private SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleTradeResultListVO.HoldtoScoreQueryResultListVO RESULTLIST;
        /// <summary>
        /// 信息提示VO
        /// </summary>
        public SaleProtocol.Zenvovel.VO.SaleResultVO.SaleTradeResultVO.HoldtoScoreQueryResultVO Result
        {
            get { return RESULT; }
        }
        /// <summary>
        /// 转卖申请回执VO
        /// </summary>
        public SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleTradeResultListVO.HoldtoScoreQueryResultListVO ResultList
        {
            get { return RESULTLIST; }
        }

        /// <summary>
        /// 方法名：ToString
        /// 功能：ToString
        /// 参数说明：无参数
        /// 返回：string
        /// 创建日期： 2011-2-23
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            StringBuilder Data = new StringBuilder();
            Data.Append("##########" + protocolName + "##########\r\n");
            // A null summary writes "RESULT为null". Record output still follows, so a reply can
            // show records with no summary.
            if (RESULT != null)
            {
                Data.Append(RESULT.ToString());
            }
            else
            {
                Data.Append("RESULT为null");
            }
            // A null list writes "RESULTLIST为null". A non-null list with a null or empty
            // collection writes nothing, so an empty reply ends right after the summary.
            if (RESULTLIST != null)
            {
                if (RESULTLIST.ResultCollection != null)
                {
                    for (int i = 0; i < RESULTLIST.ResultCollection.Count; i++)
                    {
                        // Records are joined with no separator, each starting with <APD>. Two
                        // records print as <APD>..</AUT><APD>..</AUT>.
                        Data.Append(RESULTLIST.ResultCollection[i].ToString());
                    }
                }
            }
            else
            {
                Data.Append("RESULTLIST为null");
            }
            return Data.ToString();
        }

        /// <summary>
        /// 方法名：SetProtocolName
        /// 功能：设置协议名
        /// 参数说明：无参数
        /// 返回：void
        /// 创建日期： 2011-2-23
        /// </summary>
        protected override void SetProtocolName()
        {
            // Must match HoldtoScoreQueryRequestVO.SetProtocolName.
            protocolName = EProtocolName.holdtoscore_query.ToString();
        }

    }
}
