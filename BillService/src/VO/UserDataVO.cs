/*
 * Wraps one Hashtable that starts empty. The setter can replace it with any table, including null.
 */
namespace BillService.VO
{
    using System.Collections;

    public class UserDataVO
    {
        private Hashtable htDataInfo = new Hashtable();

        public Hashtable HtDataInfo
        {
            get
            {
                return this.htDataInfo;
            }
            set
            {
                this.htDataInfo = value;
            }
        }
    }
}
