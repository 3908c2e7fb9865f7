/*
 * Receives the reply to an out-bill application cancellation as a single result object with no row
 * list; LogoutOutBillResultVO adds nothing to ResultVO. The field starts as null, and
 * SetProtocolName uses the logoutout_bill name.
 */
using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace BillProtocol.Zenvovel.VO.BillResponseVO
{
    /// <summary>
    /// 撤销出库申请 应答VO
    /// </summary>
    public class LogoutOutBillResponseVO : ResponseVO
    {
        #region 属性
        private Zenvovel.VO.BillResultVO.LogoutOutBillResultVO RESULT = null;

        /// <summary>
        /// 撤销出库申请 结果VO
        /// </summary>
        public Zenvovel.VO.BillResultVO.LogoutOutBillResultVO Result
        {
            get { return RESULT; }
        }
        #endregion 属性

        /// <summary>
        /// 设置协议名(基类虚方法实现)
        /// </summary>
        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.logoutout_bill.ToString();
        }
    }
}
