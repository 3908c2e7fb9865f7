namespace IssueTradeView.VO
{
    /// <summary>
    /// 交易商资金信息（主界面顶部资金栏显示用）
    /// </summary>
    public class FirmInfoVO
    {
        /// <summary>
        /// All amounts are doubles, so they can carry binary rounding. Round or format them for
        /// display, and don't compare them for equality.
        /// </summary>
        private double curRealFund;
        /// <summary>
        /// 可用资金
        /// </summary>
        public double CurRealFund
        {
            get { return curRealFund; }
            set { curRealFund = value; }
        }

        private double currentFund;
        /// <summary>
        /// 可取资金
        /// </summary>
        public double CurrentFund
        {
            get { return currentFund; }
            set { currentFund = value; }
        }

        private double marketValue;
        /// <summary>
        /// 持仓市值
        /// </summary>
        public double MarketValue
        {
            get { return marketValue; }
            set { marketValue = value; }
        }

        /// <summary>
        /// The total is stored as given and is never computed here from the other three fields.
        /// </summary>
        private double currentCapital;
        /// <summary>
        /// 总资金
        /// </summary>
        public double CurrentCapital
        {
            get { return currentCapital; }
            set { currentCapital = value; }
        }
    }
}
