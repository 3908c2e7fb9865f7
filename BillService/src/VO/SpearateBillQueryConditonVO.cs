/*
 * Holds five query settings as unchecked properties over private fields. It adds a BillState value
 * to the same CurrentPag, IsAscDesc, PagNum and SortFiled members found in the other condition
 * classes. Since every setter simply assigns, the object can hold any combination of values.
 */
namespace BillService.VO
{
    public class SpearateBillQueryConditonVO
    {
        private long currentPag;
        private short isAscDesc;
        /// <summary>
        /// BillState defaults to 0 and accepts any short value. No list of allowed states is
        /// enforced in this class.
        /// </summary>
        private short billState;
        private long pagNum;
        /// <summary>
        /// Empty string by default, so reading SortFiled before setting it returns "" rather than
        /// null.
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

        public short BillState
        {
            get
            {
                return this.billState;
            }
            set
            {
                this.billState = value;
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
