/*
 * Carries the hold ID, withdraw type and commodity ID of a loss-profit withdraw condition as plain
 * stored values.
 */
namespace ReactService.VO
{
    public class WithdrawLossProfitConditionVO
    {
        /// <summary>
        /// WithdrawType defaults to 1, while HoldID starts at 0 and CommodityID at null until set.
        /// </summary>
        private short TYPE = 1;
        private long H_ID;
        private string COMMODITY_ID;

        public long HoldID
        {
            get
            {
                return this.H_ID;
            }
            set
            {
                this.H_ID = value;
            }
        }

        public short WithdrawType
        {
            get
            {
                return this.TYPE;
            }
            set
            {
                this.TYPE = value;
            }
        }

        public string CommodityID
        {
            get
            {
                return this.COMMODITY_ID;
            }
            set
            {
                this.COMMODITY_ID = value;
            }
        }
    }
}
