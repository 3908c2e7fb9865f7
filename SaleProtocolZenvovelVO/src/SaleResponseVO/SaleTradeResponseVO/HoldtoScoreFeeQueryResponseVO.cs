/*
 * Holds the fee quote for a resale application. The quote is a single result that carries the
 * return code and message plus three fee amounts and one further value. ToString writes the header
 * line, then the result's tags or a null marker. SetProtocolName stores holdtoscorefee_query,
 * matching HoldtoScoreFeeQueryRuquestVO.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleOperateResultListVO;
using SaleProtocol.Zenvovel.VO.SaleResultVO.SaleTradeResultVO;
using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleTradeResultCollectionVO;

namespace SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleTradeResponseVO
{
    /// <summary>
    /// 转卖申请结算费用响应VO
    /// </summary>
    public class HoldtoScoreFeeQueryResponseVO : ResponseVO
    {
        /// <summary>
        /// All fee data lives inside this one result object, and this class adds no fields of its
        /// own.
        /// </summary>
        private SaleProtocol.Zenvovel.VO.SaleResultVO.SaleTradeResultVO.HoldtoScoreFeeQueryResultVO RESULT;
        
        /// <summary>
        /// 信息提示VO
        /// </summary>
        public SaleProtocol.Zenvovel.VO.SaleResultVO.SaleTradeResultVO.HoldtoScoreFeeQueryResultVO Result
        {
            get { return RESULT; }
        }

        /// <summary>
        /// 方法名：ToString
        /// 功能：ToString
        /// 参数说明：无参数
        /// 返回：string
        /// 创建日期： 2011-2-24
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            StringBuilder Data = new StringBuilder();
            Data.Append("##########" + protocolName + "##########\r\n");
            // A null RESULT prints "RESULT为null". Otherwise the output contains RETCODE, MESSAGE,
            // FIF, FSF, FTF and DU in that order.
            if (RESULT != null)
            {
                Data.Append(RESULT.ToString());
            }
            else
            {
                Data.Append("RESULT为null");
            }
            return Data.ToString();
        }

        /// <summary>
        /// 方法名：SetProtocolName
        /// 功能：设置协议名
        /// 参数说明：无参数
        /// 返回：void
        /// 创建日期： 2011-2-24
        /// </summary>
        protected override void SetProtocolName()
        {
            // The same enum member is set by HoldtoScoreFeeQueryRuquestVO, so both headers show
            // one protocol name.
            protocolName = EProtocolName.holdtoscorefee_query.ToString();
        }

    }
}
