/*
 * Has the same four properties and starting values as RegisterBillQueryConditionVO, but it is a
 * separate type, so an instance of one cannot be passed where the other is expected. Each getter
 * and setter only touches its own field, and nothing enforces a range or ties the values together.
 */
namespace BillService.VO
{
    public class SellBillConditionVO
    {
        private long currentPag;
        private short isAscDesc;
        private long pagNum;
        /// <summary>
        /// Starts empty rather than null. CurrentPag, IsAscDesc and PagNum start at zero.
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
