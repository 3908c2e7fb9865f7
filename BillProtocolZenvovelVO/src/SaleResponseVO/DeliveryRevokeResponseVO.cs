/*
 * Reply to a revoke request. It exposes one read-only result object and names itself
 * issue_delivery_revoke, the member the matching request also uses. It does not override ToString.
 */
using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace  BillProtocol.Zenvovel.VO.SaleResponseVO
{
    /// <summary>
    /// 撤销交收申请 应答VO
    /// </summary>
    public class DeliveryRevokeResponseVO : ResponseVO
    {
        #region 属性
        #region 应答VO
        /// <summary>
        /// Starts as null. Result returns it as is, so readers should expect null until it is
        /// filled.
        /// </summary>
        private Zenvovel.VO.SaleResultVO.DeliveryRevokeResultVO RESULT = null;

        /// <summary>
        /// 撤销交收申请 结果VO
        /// </summary>
        public Zenvovel.VO.SaleResultVO.DeliveryRevokeResultVO Result
        {
            get { return RESULT; }
        }
        #endregion 应答VO
        #endregion 属性

        #region 构造函数,方法(构造函数/静态方法/公共方法/私有方法)

        /// <summary>    
        /// 设置协议名(基类虚方法实现)
        /// </summary>
        protected override void SetProtocolName()
        {
            // The name matches DeliveryRevokeRequestVO, so request and reply share one protocol
            // name.
            protocolName = EProtocolName.issue_delivery_revoke.ToString();
        }
        #endregion  构造函数,方法(构造函数/静态方法/公共方法/私有方法)
    }
}
