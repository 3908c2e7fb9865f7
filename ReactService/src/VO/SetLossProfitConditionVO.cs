/*
 * Condition for setting stop-loss and stop-profit prices on one holding, identified by commodity
 * and HoldingID.
 */
namespace ReactService.VO
{
    #region 持仓止损止赢查询条件VO

    /// <summary>
    /// 持仓止损止赢查询条件VO
    /// </summary>
    public class SetLossProfitConditionVO
    {
        public SetLossProfitConditionVO()
        {

        }

        /// <summary>
        /// CommodityID and CommodityName are null until set.
        /// </summary>
        private string COMMODITY_ID;
        /// <summary>
        /// 商品代码
        /// </summary>
        public string CommodityID
        {
            get { return COMMODITY_ID; }
            set { COMMODITY_ID = value; }
        }

        private string commodityName;
        /// <summary>
        /// 商品名称
        /// </summary>
        public string CommodityName
        {
            get { return commodityName; }
            set { commodityName = value; }
        }

        /// <summary>
        /// BuySellType starts at 1, while every other field starts at its type's default until set.
        /// </summary>
        private short TY = 1;
        /// <summary>
        /// 持仓方向
        /// </summary>
        public short BuySellType
        {
            get { return TY; }
            set { TY = value; }
        }

        /// <summary>
        /// HoldingID reads 0 until set. The class does not check that it refers to an existing
        /// holding.
        /// </summary>
        private long H_ID;
        /// <summary>
        /// 合同号
        /// </summary>
        public long HoldingID
        {
            get { return H_ID; }
            set { H_ID = value; }
        }

        /// <summary>
        /// Both prices are doubles that read 0.0 until set, and nothing here validates their
        /// values.
        /// </summary>
        private double STOP_LOSS;
        /// <summary>
        /// 止损价
        /// </summary>
        public double StopLossPrice
        {
            get { return STOP_LOSS; }
            set { STOP_LOSS = value; }
        }

        private double STOP_PROFIT;
        /// <summary>
        /// 止赢价
        /// </summary>
        public double StopProfitPrice
        {
            get { return STOP_PROFIT; }
            set { STOP_PROFIT = value; }
        }
    }
    #endregion
}
