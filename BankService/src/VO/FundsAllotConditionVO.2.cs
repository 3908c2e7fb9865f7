/*
 * Input for moving money between two fund-pool accounts: both pool numbers, their owners and owner
 * types, the amount as text, and the fund password.
 */
namespace BankService.VO
{
    public class FundsAllotConditionVO
    {
        public string OutFundspoolNumber;

        public string InFundspoolNumber;

        public string TransferMoney;

        public string FundPassword;

        public string OutFundspoolNumberBelongMan;

        public string OutFundspoolNumberBelongManType;

        public string InFundspoolNumberBelongMan;

        public string InFundspoolNumberBelongManType;
    }
}
