/*
 * Carries pool numbers, their owners, the fund password and TransferMoney as strings; FundsAllot
 * converts TransferMoney with double.Parse before sending.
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
        public string InFundspoolNumberBelongMan;
    }
}
