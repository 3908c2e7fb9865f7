/*
 * Holds the out and in pool numbers as long values, while TransferMoney and FundPassword stay
 * strings.
 */
namespace BankService.VO
{
    public class FundsTransferConditionVO
    {
        public long OutFundspoolNumber;
        public long InFundspoolNumber;
        public string TransferMoney;
        public string FundPassword;
    }
}
