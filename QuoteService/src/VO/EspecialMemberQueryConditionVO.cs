/*
 * Query condition holding one short flag, IsGetDefault, which starts at 1 until a caller changes
 * it.
 */
namespace QuoteService.VO
{
    public class EspecialMemberQueryConditionVO
    {
        private short IS_D = 1;

        public short IsGetDefault
        {
            get
            {
                return this.IS_D;
            }
            set
            {
                this.IS_D = value;
            }
        }
    }
}
