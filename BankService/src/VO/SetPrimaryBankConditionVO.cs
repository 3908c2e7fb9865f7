/*
 * Holds a single BankID string as a public field.
 */
namespace BankService.VO
{
    public class SetPrimaryBankConditionVO
    {
        public string BankID;
    }
}
