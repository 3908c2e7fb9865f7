namespace DirectsellService.VO.DirectsellDeliveryVO
{
    /// <summary>
    /// 仓单详情查询条件
    /// </summary>
    public class DeliveryBillQueryConditionVO
    {
        /// <summary>
        /// 仓单号
        /// </summary>
        private string BID;

        /// <summary>
        /// 仓单号
        /// </summary>
        public string billID
        {
            get { return BID; }
            set { BID = value; }
        }
    }
}
