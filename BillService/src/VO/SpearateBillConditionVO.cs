/*
 * Carries a billID and a SplitBillQty string, both stored unchecked. Because SplitBillQty is text,
 * nothing here ensures it holds a number.
 */
namespace BillService.VO
{
    public class SpearateBillConditionVO
    {
        private long billID;
        private string splitBillQty = string.Empty;

        /// <summary>
        /// The public name BilID differs from the field billID; callers must use BilID.
        /// </summary>
        public long BilID
        {
            get
            {
                return this.billID;
            }
            set
            {
                this.billID = value;
            }
        }

        public string SplitBillQty
        {
            get
            {
                return this.splitBillQty;
            }
            set
            {
                this.splitBillQty = value;
            }
        }
    }
}
