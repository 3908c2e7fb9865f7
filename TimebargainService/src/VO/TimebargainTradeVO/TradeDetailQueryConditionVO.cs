/*
 * Holds the maximum number of records per reply, stored as text and turned back into a long by
 * ConvertType.StrToLong on each read.
 */
using UtilCommon;

namespace TimebargainService.VO.TimebargainTradeVO
{
    /// <summary>
    /// 成交明细查询条件
    /// </summary>
    public class TradeDetailQueryConditionVO
    {
        private string RECCNT;

        /// <summary>
        /// 一次返回最大记录单数
        /// </summary>
        public long RecordCount
        {
            get { return ConvertType.StrToLong(RECCNT); }
            set { RECCNT = value.ToString(); }
        }
    }
}
