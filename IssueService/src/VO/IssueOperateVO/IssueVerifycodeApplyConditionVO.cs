/*
 * Carries the commodity and warehouse IDs that make up a verify-code application query.
 */
namespace IssueService.VO.IssueOperateVO
{
    /// <summary>
    /// 幸运码申请查询条件类
    /// </summary>
    public class IssueVerifycodeApplyConditionVO
    {
        /// <summary>
        /// Like WI below, this starts as string.Empty, so an unset ID reads as an empty string
        /// rather than null.
        /// </summary>
        private string COI = string.Empty;
        /// <summary>
        /// 商品代码
        /// </summary>
        public string CommodityID
        {
            get { return COI; }
            set { COI = value; }
        }

        private string WI = string.Empty;
        /// <summary>
        /// 仓库代码
        /// </summary>
        public string WarehouseID
        {
            get { return WI; }
            set { WI = value; }
        }

    }
}
