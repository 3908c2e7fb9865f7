namespace BillService.VO
{
    /// <summary>
    /// Names the out-bill application to cancel.
    /// </summary>
    public class LogoutOutBillConditionVO
    {
        private long outBillID;

        public long OutBillID
        {
            get
            {
                return this.outBillID;
            }
            set
            {
                this.outBillID = value;
            }
        }
    }
}
