/*
 * Holds one assign ID string in AI, which starts as string.Empty rather than null and is set
 * without validation.
 */
namespace IssueService.VO.IssueOperateVO
{
    /// <summary>
    /// 比例配号可分配配号查询条件信息
    /// </summary>
    public class IssueRatioAssignMaxQtyQueryConditionVO
    {
        #region 配号ID  参数:AI
        private string AI = string.Empty;
        /// <summary>
        /// 配号ID
        /// </summary>
        public string AssignID
        {
            get
            {
                return this.AI;
            }
            set
            {
                this.AI = value;
            }
        }
        #endregion
    }
}
