/*
 * Holds the delivery application ID used as input to a delivery revoke.
 */
namespace IssueService.VO.IssueOperateVO
{
    /// <summary>
    /// 提货撤销条件类
    /// </summary>
    public class IssueDeliveryRevokeConditionVO
    {
        /// <summary>
        /// Starts as string.Empty, so reading DeliveryApplyID before it is set returns an empty
        /// string, not null.
        /// </summary>
        private string DAI = string.Empty;
        /// <summary>
        /// 提货申请代码
        /// </summary>
        public string DeliveryApplyID
        {
            get { return DAI; }
            set { DAI = value; }
        }
    }
}
