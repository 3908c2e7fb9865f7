namespace BillService.VO
{
    /// <summary>
    /// Names the out-bill application whose dispatch fee is confirmed.
    /// </summary>
    public class ConfirmDispatchFeeConditionVO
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
