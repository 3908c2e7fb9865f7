/*
 * Condition object for a delivery confirmation that carries one delivery application ID, which is
 * an empty string until set.
 */
namespace IssueService.VO.IssueOperateVO
{
    /// <summary>
    /// 交收确认查询条件
    /// </summary>
    public class IssueDeliverySureConditionVO
    {
        private string DAI = string.Empty;

        /// <summary>
        /// 交收申请编号
        /// </summary>
        public string DeliveryApplyID
        {
            get { return this.DAI; }
            set { this.DAI = value; }
        }
    }
}
