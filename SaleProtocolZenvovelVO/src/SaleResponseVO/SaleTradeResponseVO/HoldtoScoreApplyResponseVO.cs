/*
 * Holds the outcome of a resale application, which is a single result object with a return code
 * and message. ToString writes the header line and then either the result's own text or a null
 * marker. SetProtocolName stores holdtoscore_apply, matching HoldtoScoreApplyRequestVO.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleOperateResultListVO;
using SaleProtocol.Zenvovel.VO.SaleResultVO.SaleTradeResultVO;
using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleTradeResultCollectionVO;

namespace SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleTradeResponseVO
{
    /// <summary>
    /// 转卖申请响应VO
    /// </summary>
    public class HoldtoScoreApplyResponseVO : ResponseVO
    {
        /// <summary>
        /// The application response has only this summary result and no list of records. The Result
        /// property exposes it read-only.
        /// </summary>
        private SaleProtocol.Zenvovel.VO.SaleResultVO.SaleTradeResultVO.HoldtoScoreApplyResultVO RESULT;
        
        /// <summary>
        /// 信息提示VO
        /// </summary>
        public SaleProtocol.Zenvovel.VO.SaleResultVO.SaleTradeResultVO.HoldtoScoreApplyResultVO Result
        {
            get { return RESULT; }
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
            // If RESULT is null, the text "RESULT为null" is appended instead. Otherwise the
            // result's ToString output, beginning with <RETCODE>, follows the header.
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
        /// 创建日期： 2011-2-23
        /// </summary>
        protected override void SetProtocolName()
        {
            // Keep this in step with HoldtoScoreApplyRequestVO.SetProtocolName, which uses the
            // same enum member.
            protocolName = EProtocolName.holdtoscore_apply.ToString();
        }

    }
}
