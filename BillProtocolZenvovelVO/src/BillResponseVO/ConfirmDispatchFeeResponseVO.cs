/*
 * Receives the reply to the dispatch-fee confirmation, exposing one result object and no row list;
 * ConfirmDispatchFeeResultVO declares no members beyond ResultVO. The field starts as null and has
 * no setter, and SetProtocolName uses the confirm_dispatchfee name.
 */
using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace BillProtocol.Zenvovel.VO.BillResponseVO
{
    /// <summary>
    /// 确认配送费 应答VO
    /// </summary>
    public class ConfirmDispatchFeeResponseVO : ResponseVO
    {
        #region 属性
        private Zenvovel.VO.BillResultVO.ConfirmDispatchFeeResultVO RESULT = null;

        /// <summary>
        /// 确认配送费 结果VO
        /// </summary>
        public Zenvovel.VO.BillResultVO.ConfirmDispatchFeeResultVO Result
        {
            get { return RESULT; }
        }
        #endregion 属性

        /// <summary>
        /// 设置协议名(基类虚方法实现)
        /// </summary>
        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.confirm_dispatchfee.ToString();
        }
    }
}
