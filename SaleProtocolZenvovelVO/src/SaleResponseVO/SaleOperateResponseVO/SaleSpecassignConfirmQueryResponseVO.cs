/*
 * Holds the outcome of the guarantee-request query. It has a summary result, which carries a
 * return code and message, and a list wrapper whose collection holds one record per guarantee
 * request. Both are exposed read-only. ToString renders the header line, then the summary, then
 * every record in list order, and writes a marker text where an object is null. SetProtocolName
 * uses specassignupload_query, the name the matching request also stores.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleOperateResultListVO;
using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleOperateResultCollectionVO;

namespace SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO
{
	  /// <summary>
	/// 担保请求查询VO
	/// </summary>
    public class SaleSpecassignConfirmQueryResponseVO : ResponseVO
    {
        /// <summary>
        /// RESULT holds the return code and message. RESULTLIST wraps the per-request records. Each
        /// can be null, and ToString checks each one separately.
        /// </summary>
        private SaleProtocol.Zenvovel.VO.SaleResultVO.SaleOperateResultVO.SaleSpecassignConfirmQueryResultVO RESULT;
        private SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleOperateResultListVO.SaleSpecassignConfirmQueryResultListVO RESULTLIST;
        /// <summary>
        /// 信息提示VO
        /// </summary>
        public SaleProtocol.Zenvovel.VO.SaleResultVO.SaleOperateResultVO.SaleSpecassignConfirmQueryResultVO Result
        {
            get { return RESULT; }
        }
        /// <summary>
        /// 担保请求查询列表VO
        /// </summary>
        public SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleOperateResultListVO.SaleSpecassignConfirmQueryResultListVO ResultList
        {
            get { return RESULTLIST; }
        }

        /// <summary>
        /// 方法名：ToString
        /// 功能：ToString
        /// 参数说明：无参数
        /// 返回：string
        /// 创建日期： 2010-09-2
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            StringBuilder Data = new StringBuilder();
            Data.Append("##########" + protocolName + "##########\r\n");
            // When RESULT is null, the literal text "RESULT为null" is written in its place, so the
            // output always shows which part was missing.
            if (RESULT != null)
            {
                Data.Append(RESULT.ToString());
            }
            else
            {
                Data.Append("RESULT为null");
            }
            // There are two distinct empty cases. A null list writes "RESULTLIST为null", but a list
            // whose collection is null or empty writes nothing at all for the records.
            if (RESULTLIST != null)
            {
                if (RESULTLIST.ResultCollection != null)
                {
                    // Records are appended back to back in list index order, each through its own
                    // ToString, with no separator between them.
                    for (int i = 0; i < RESULTLIST.ResultCollection.Count; i++)
                    {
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
        /// 创建日期： 2010-09-2
        /// </summary>
        protected override void SetProtocolName()
        {
            // This is the same enum member that SalesPecassignConfirmQueryRequestVO sets, so
            // request and response headers match.
            protocolName = EProtocolName.specassignupload_query.ToString();
        }

    }
}
