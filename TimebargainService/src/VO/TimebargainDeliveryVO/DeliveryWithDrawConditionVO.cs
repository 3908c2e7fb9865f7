namespace TimebargainService.VO.TimebargainDeliveryVO
{
    /// <summary>
    /// 交收撤单查询条件
    /// </summary>
    public class DeliveryWithDrawConditionVO
    {
        /// <summary>
        /// 委托单号
        /// </summary>
        private string ON;

        /// <summary>
        /// 委托单号
        /// </summary>
        public string OrderNo
        {
            // Null until set. DeliveryWithDraw copies it into the request unchecked.
            get { return ON; }
            set { ON = value; }
        }
    }
}
