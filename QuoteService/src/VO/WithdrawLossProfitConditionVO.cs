/*
 * Groups a holding ID, a commodity ID and a withdrawal type as the condition of a loss/profit
 * withdrawal. Only the type has a non-zero default.
 */
namespace QuoteService.VO
{
    public class WithdrawLossProfitConditionVO
    {
        private string COMMODITY_ID;
        private long H_ID;
        /// <summary>
        /// Starts at 1, so a caller that never sets WithdrawType sends 1; nothing here limits it to
        /// any range.
        /// </summary>
        private short TYPE = 1;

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
    }
}
