/*
 * Holds a fund password, BankID and bank password as plain public string fields.
 */
namespace BankService.VO
{
    public class DeleteRegestBankConditionVO
    {
        public string FundPassword;
        public string BankID;
        public string BankPassword;
    }
}
