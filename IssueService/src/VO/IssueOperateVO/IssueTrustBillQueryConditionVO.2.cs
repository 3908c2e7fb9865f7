/*
 * Carries the commodity and warehouse codes that IssueTrustBillQueryService copies into its
 * request. Both start as empty strings, so an unset field is sent as empty rather than null.
 */
namespace IssueService.VO.IssueOperateVO
{
    /// <summary>
    /// 可用托管申请仓单查询条件VO类
    /// </summary>
    public class IssueTrustBillQueryConditionVO
    {

        #region -----公共字段-----
        //商品代码
        private string commodityID = string.Empty;

        private string warehouseID = string.Empty;
        #endregion -----公共字段-----

        #region -----公共属性-----
        /// <summary>
        /// 商品代码
        /// </summary>
        public string CommodityID
        {
            get { return commodityID; }
            set { commodityID = value; }
        }

        public string WarehouseID
        {
            get { return warehouseID; }
            set { warehouseID = value; }
        }


        #endregion -----公共属性-----
    }
}
