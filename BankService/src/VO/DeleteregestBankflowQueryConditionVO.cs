using System;

namespace BankService.VO
{
    /// <summary>
    /// 账户解挂流水查询VO
    /// </summary>
    public class DeleteregestBankflowQueryConditionVO
    {
        /// <summary>
        /// 开始日期
        /// </summary>
        public String StartDate;
        /// <summary>
        /// 截至日期
        /// </summary>
        public String EndDate;
    }
}
