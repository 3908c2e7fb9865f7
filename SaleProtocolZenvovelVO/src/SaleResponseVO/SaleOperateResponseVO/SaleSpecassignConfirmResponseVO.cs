/*
 * Holds the outcome of a guarantee-confirmation call, which is a single result carrying a return
 * code and message. It renders that result after a header line, or a null marker when the result
 * is absent. The specassign_confirm name set here is the one SaleSpecassignConfirmRequestVO also
 * uses.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO
{
    /// <summary>
    /// 担保确认请求响应VO
    /// </summary>
    public class SaleSpecassignConfirmResponseVO : ResponseVO
    {
        /// <summary>
        /// This field holds only the return code and message. The confirmation response has no
        /// record list.
        /// </summary>
        private SaleProtocol.Zenvovel.VO.SaleResultVO.SaleOperateResultVO.SaleSpecassignConfirmResultVO RESULT;

        /// <summary>
        /// 信息提示VO
        /// </summary>
        public SaleProtocol.Zenvovel.VO.SaleResultVO.SaleOperateResultVO.SaleSpecassignConfirmResultVO Result
        {
            get { return RESULT; }
        }

        /// <summary>
        /// 方法名：ToString
        /// 功能：ToString
        /// 参数说明：无参数
        /// 返回：string
        /// 创建日期： 2010-08-3
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            StringBuilder Data = new StringBuilder();
            Data.Append("##########" + protocolName + "##########\r\n");
            // A null RESULT becomes the literal text "RESULT为null" after the header, so the output
            // never omits the body silently.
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
        /// 创建日期： 2010-08-3
        /// </summary>
        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.specassign_confirm.ToString();
        }

    }
}
