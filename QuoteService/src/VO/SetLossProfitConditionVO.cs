/*
 * Holds the inputs for setting stop-loss and take-profit prices on one holding.
 * SetLossProfitService copies every field into its request except CommodityName. Defaults are a
 * buy/sell flag of 1, a holding ID and both prices of 0, and a null commodity ID and name.
 */
using System;

namespace QuoteService.VO
{
    /// <summary>
    /// 持仓单设置止损止盈价条件VO
    /// </summary>
    public class SetLossProfitConditionVO
    {
        // 买卖标志
        private Int16 TY					= 1;
        // 持仓单号
        private long H_ID                   = 0;
        // 止损
        private double STOP_LOSS            = 0;
        // 止盈
        private double STOP_PROFIT          = 0;
        // 合约标识
        private string COMMODITY_ID;
        // 合约名称
        private string commodityName;
        
        /// <summary>
        /// 合约标识
        /// </summary>
        public string CommodityID
        {
            get { return COMMODITY_ID; }
            set { COMMODITY_ID = value; }
        }

        /// <summary>
        /// 合约名称
        /// </summary>
        public string CommodityName
        {
            get { return commodityName; }
            set { commodityName = value; }
        }

        /// <summary>
        /// 买卖标志
        /// </summary>
        public Int16 BuySellType
        {
            // BuySellType reads 1 until set, because TY starts at 1, and SetLossProfitService
            // sends it unchanged.
            get { return TY; }
            set { TY = value; }
        }

        /// <summary>
        /// 持仓单号
        /// </summary>
        public long HoldingID
        {
            // HoldingID defaults to 0, and a 0 is sent as is if the caller never sets it.
            get { return H_ID; }
            set { H_ID = value; }
        }

        /// <summary>
        /// 止损
        /// </summary>
        public double StopLossPrice
        {
            // Both prices default to 0, and nothing here tells an unset price from an explicit 0.
            get { return STOP_LOSS; }
            set { STOP_LOSS = value; }
        }

        /// <summary>
        /// 止盈
        /// </summary>
        public double StopProfitPrice
        {
            get { return STOP_PROFIT; }
            set { STOP_PROFIT = value; }
        }
    }
}
