namespace DirectsellService.VO.DirectsellDeliveryVO
{
    /// <summary>
    /// 交收配对操作条件
    /// </summary>
    public class DeliverySettlematchOpConditionVO
    {
        /// <summary>
        /// 配对号
        /// </summary>
        private string MH_ID;

        /// <summary>
        /// 配对号
        /// </summary>
        public string pairID
        {
            get { return MH_ID; }
            set { MH_ID = value; }
        }

        /// <summary>
        /// 操作
        /// </summary>
        private string OP;

        /// <summary>
        /// 操作
        /// </summary>
        public string operate
        {
            get { return OP; }
            set { OP = value; }
        }

        /// <summary>
        /// 买卖方向
        /// </summary>
        private string BS;

        /// <summary>
        /// 买卖方向
        /// </summary>
        public string buyOrSell
        {
            get { return BS; }
            set { BS = value; }
        }
    }
}
