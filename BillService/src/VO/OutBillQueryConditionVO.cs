/*
 * Carries the page, page size, sort settings and delivery type for an already-out bill query as
 * plain properties that store and return values without any checks, so zero or negative page
 * values pass through unchanged.
 */
namespace BillService.VO
{
    /// <summary>
    /// Paging and sort condition for already-out bill queries; DeliveryType picks self-pickup (1) or delivery (2).
    /// </summary>
    public class OutBillQueryConditionVO
    {
        private long currentPag;
        private short isAscDesc;
        private long pagNum;
        /// <summary>
        /// Initialised so that the sort field never starts out null.
        /// </summary>
        private string sortFiled = string.Empty;
        /// <summary>
        /// Defaults to 0, which is neither of the two values named in the class summary, and the
        /// setter accepts any short.
        /// </summary>
        private short deliveryType;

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

        public short DeliveryType
        {
            get
            {
                return this.deliveryType;
            }
            set
            {
                this.deliveryType = value;
            }
        }
    }
}
