/*
 * Holds the commodity, warehouse, quantity and date a caller supplies for a delivery fund
 * application, all kept as strings.
 */
namespace IssueService.VO.IssueOperateVO
{
    /// <summary>
    /// 交收资金申请查询条件
    /// </summary>
    public class IssueDeliveryFundApplyConditionVO
    {
        #region 变量
        /// <summary>
        /// Every field starts as an empty string, so an unset property reads as "" rather than
        /// null; the setters still accept null.
        /// </summary>
        private string COI = string.Empty;
        private string WI = string.Empty;
        private string DQ = string.Empty;
        private string DD = string.Empty;
        #endregion

        #region 属性
        /// <summary>
        /// 商品代码
        /// </summary>
        public string CommodityID
        {
            get { return COI; }
            set { COI = value; }
        }

        /// <summary>
        /// 交割库编号
        /// </summary>
        public string WarehouseID
        {
            get { return WI; }
            set { WI = value; }
        }

        /// <summary>
        /// 交收数量
        /// </summary>
        public string DeliveryQty
        {
            // Quantity and date are strings with no parsing or checks here;
            // IssueDeliveryFundApplyService copies them into its request unchanged.
            get { return DQ; }
            set { DQ = value; }
        }

        /// <summary>
        /// 交收日期
        /// </summary>
        public string DeliveryDate
        {
            get { return DD; }
            set { DD = value; }
        }
        #endregion
    }
}
