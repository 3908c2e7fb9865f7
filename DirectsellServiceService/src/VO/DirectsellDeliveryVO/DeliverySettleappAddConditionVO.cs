namespace DirectsellService.VO.DirectsellDeliveryVO
{
    /// <summary>
    /// 交收申请条件
    /// </summary>
    public class DeliverySettleappAddConditionVO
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
        /// 商品名称
        /// </summary>
        private string CM_NAME;

        /// <summary>
        /// 商品名称
        /// </summary>
        public string commodityName
        {
            get { return CM_NAME; }
            set { CM_NAME = value; }
        }

        /// <summary>
        /// 买卖标志
        /// </summary>
        private string BS_FLAG;

        /// <summary>
        /// 买卖标志
        /// </summary>
        public string BuySellFlag
        {
            get { return BS_FLAG; }
            set { BS_FLAG = value; }
        }

        /// <summary>
        /// 订仓数量
        /// </summary>
        private long QTY_G;

        /// <summary>
        /// 订仓数量
        /// </summary>
        public long DidingQty
        {
            get { return QTY_G; }
            set { QTY_G = value; }
        }

        /// <summary>
        /// 总数量
        /// </summary>
        private long QTY_ALL;

        /// <summary>
        /// 总数量
        /// </summary>
        public long AllQuantity
        {
            get { return QTY_ALL; }
            set { QTY_ALL = value; }
        }

        /// <summary>
        /// 普通数量
        /// </summary>
        private long QTY_N;

        /// <summary>
        /// 普通数量
        /// </summary>
        public long NormalQuantity
        {
            get { return QTY_N; }
            set { QTY_N = value; }
        }

        /// <summary>
        /// 订仓仓单
        /// </summary>
        private string BID_G;

        /// <summary>
        /// 订仓仓单
        /// </summary>
        public string DidingWarehouseReceipt
        {
            get { return BID_G; }
            set { BID_G = value; }
        }

        /// <summary>
        /// 普通仓单
        /// </summary>
        private string BID_N;

        /// <summary>
        /// 普通仓单
        /// </summary>
        public string NormalWarehouseReceipt
        {
            get { return BID_N; }
            set { BID_N = value; }
        }
    }
}
