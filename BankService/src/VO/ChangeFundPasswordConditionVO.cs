/*
 * Carries the old and new fund password that ChangeFundPassword copies unchanged into its request
 * packet.
 */
namespace BankService.VO
{
    public class ChangeFundPasswordConditionVO
    {
        public string OldPassword;
        public string NewPassword;
    }
}
