/*
 * Holds a trust application's plan ID, warehouse ID, applied quantity and bill ID. All four are
 * strings, each starting as string.Empty and stored without validation.
 */
namespace IssueService.VO.IssueOperateVO
{
    /// <summary>
    /// 托管申请条件信息
    /// </summary>
    public class IssueTrustApplyConditionVO
    {
        #region 托管计划编号  参数:TPI
        private string TPI = string.Empty;
        /// <summary>
        /// 托管计划编号
        /// </summary>
        public string TrustPlanID
        {
            get
            {
                return this.TPI;
            }
            set
            {
                this.TPI = value;
            }
        }
        #endregion

        #region 仓库编号  参数:WI
        private string WI = string.Empty;
        /// <summary>
        /// 仓库编号
        /// </summary>
        public string WarehouseID
        {
            get
            {
                return this.WI;
            }
            set
            {
                this.WI = value;
            }
        }
        #endregion

        #region 申请数量  参数:AQ
        /// <summary>
        /// The applied quantity is kept as a string, so any non-numeric text is accepted here
        /// unchanged.
        /// </summary>
        private string AQ = string.Empty;
        /// <summary>
        /// 申请数量
        /// </summary>
        public string ApplyQty
        {
            get
            {
                return this.AQ;
            }
            set
            {
                this.AQ = value;
            }
        }
        #endregion

        #region 申请单据ID（是否集装） 参数:BI
        /// <summary>
        /// BillID is stored in BI and starts as string.Empty like the other fields.
        /// </summary>
        private string BI = string.Empty;
        /// <summary>
        /// 申请单据ID（是否集装）
        /// </summary>
        public string BillID
        {
            get
            {
                return this.BI;
            }
            set
            {
                this.BI = value;
            }
        }
        #endregion
    }
}
