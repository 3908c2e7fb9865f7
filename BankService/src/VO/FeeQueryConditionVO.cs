/*
 * Holds a BankID string, a short InoutType value and a double InoutMoney amount.
 */
namespace BankService.VO
{
    public class FeeQueryConditionVO
    {
        public string BankID;
        public short InoutType;
        public double InoutMoney;
    }
}
