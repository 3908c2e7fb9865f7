/*
 * FundspoolID is a string that the fund pool query parses to int only when it is non-empty.
 */
namespace BankService.VO
{
    public class FundspoolFundinfoQueryConditionVO
    {
        public string FundspoolID;
        public string FundPassword;
        public bool IsQueryAdditionCount;
    }
}
