/*
 * Carries the page, page size and sort settings for a delivery bill query as plain properties that
 * store and return values without any checks, so zero or negative page values pass through
 * unchanged.
 */
namespace BillService.VO
{
    /// <summary>
    /// Paging and sort condition for delivery bill queries.
    /// </summary>
    public class DeliveryBillConditionVO
    {
        private long currentPag;
        private short isAscDesc;
        private long pagNum;
        /// <summary>
        /// Initialised so that the sort field never starts out null.
        /// </summary>
        private string sortFiled = string.Empty;

        public long CurrentPag
        {
            get
            {
                return this.currentPag;
            }
            set
            {
                this.currentPag = value;
            }
        }

        public short IsAscDesc
        {
            get
            {
                return this.isAscDesc;
            }
            set
            {
                this.isAscDesc = value;
            }
        }

        public long PagNum
        {
            get
            {
                return this.pagNum;
            }
            set
            {
                this.pagNum = value;
            }
        }

        public string SortFiled
        {
            get
            {
                return this.sortFiled;
            }
            set
            {
                this.sortFiled = value;
            }
        }
    }
}
