namespace DirectsellService.VO.DirectsellDeliveryVO
{
    /// <summary>
    /// 交收持仓查询条件
    /// </summary>
    public class DeliveryHoldQueryConditionVO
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
    }
}
