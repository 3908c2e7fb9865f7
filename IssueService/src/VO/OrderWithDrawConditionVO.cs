/*
 * Holds the order number for a withdrawal request.
 */
namespace IssueService.VO
{
    /// <summary>
    /// 撤单条件类
    /// </summary>
    public class OrderWithDrawConditionVO
    {
        public OrderWithDrawConditionVO()
        {
        }
        /// <summary>
        /// While unset, the order number reads back as null, not an empty string.
        /// </summary>
        private string ON;
        /// <summary>
        /// 委托编号
        /// </summary>
        public string OrderNo
        {
            get
            {
                return ON;
            }
            set
            {
                ON = value;
            }
        }
       
    }
}
