namespace SaleService.VO.SaleOperateVO
{
    /// <summary>
    /// 转售持仓可申购数量查询条件信息
    /// </summary>
    public class ResalePurchaseMaxqtyQueryConditionVO
    {
        #region 销售计划ID  参数:IPI
        /// <summary>
        /// This class holds only the sale plan ID. It starts as an empty string, so an unset
        /// condition sends empty rather than null.
        /// </summary>
        private string IPI = string.Empty;
        /// <summary>
        /// 销售计划ID
        /// </summary>
        public string SalePlanID
        {
            get
            {
                return this.IPI;
            }
            set
            {
                this.IPI = value;
            }
        }
        #endregion
    }
}
