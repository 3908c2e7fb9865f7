namespace DirectsellService.VO.DirectsellDeliveryVO
{
    /// <summary>
    /// 仓单列表查询条件
    /// </summary>
    public class DeliveryBilllistQueryConditionVO
    {
        /// <summary>
        /// 商品代码
        /// </summary>
        private string CM_ID;

        /// <summary>
        /// 商品代码
        /// </summary>
        public string commodityID
        {
            get { return CM_ID; }
            set { CM_ID = value; }
        }

        /// <summary>
        /// 数量
        /// </summary>
        private long QTY;

        /// <summary>
        /// 数量
        /// </summary>
        public long quantity
        {
            get { return QTY; }
            set { QTY = value; }
        }
    }
}
