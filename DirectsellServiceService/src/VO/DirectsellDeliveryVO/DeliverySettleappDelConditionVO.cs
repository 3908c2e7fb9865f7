namespace DirectsellService.VO.DirectsellDeliveryVO
{
    /// <summary>
    /// 撤销交收申请条件
    /// </summary>
    public class DeliverySettleappDelConditionVO
    {
        /// <summary>
        /// 申请单号
        /// </summary>
        private string APP_ID;

        /// <summary>
        /// 申请单号
        /// </summary>
        public string applyID
        {
            get { return APP_ID; }
            set { APP_ID = value; }
        }
    }
}
