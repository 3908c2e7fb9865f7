/*
 * Another holder for CurrentPag, IsAscDesc, PagNum and SortFiled, whose accessors do nothing
 * beyond reading or writing the matching field. Its defaults and behaviour match
 * SellBillConditionVO exactly.
 */
namespace BillService.VO
{
    public class TrusteeshipBillConditionVO
    {
        /// <summary>
        /// Zero until set, like pagNum and isAscDesc. No lower bound is enforced when a value is
        /// assigned.
        /// </summary>
        private long currentPag;
        private short isAscDesc;
        private long pagNum;
        /// <summary>
        /// Initialized to an empty string; a setter call can still replace it with null.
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
