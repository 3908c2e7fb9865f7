namespace BankService.VO
{
    /// <summary>
    /// 资金池资金查询条件VO
    /// </summary>
    public class FundspoolFundinfoQueryConditionVO
    {
        /// <summary>
        /// 资金池id
        /// </summary>
        public string FundspoolID;

        /// <summary>
        /// 查询密码
        /// </summary>
        public string FundPassword;

        /// <summary>
        /// 查询类型
        /// </summary>
        public short IsQueryAdditionCount;
    }
}
