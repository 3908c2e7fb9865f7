namespace BillService.VO
{
    /// <summary>
    /// Names the bill an interval code is applied for.
    /// </summary>
    public class GetSelectnumConditionVO
    {
        private long bilID;

        public long BilID
        {
            get
            {
                return this.bilID;
            }
            set
            {
                this.bilID = value;
            }
        }
    }
}
