/*
 * Holds the record count for a trade detail query, stored internally as a string.
 */
using UtilCommon;

namespace IssueService.VO
{ /// <summary>
    /// 查询成交条件
    /// </summary>
    public class TradeDetailQueryConditionVO
    {
        /// <summary>
        /// 当前所需条数
        /// </summary>
        private string RECCNT; 

        /// <summary>
        /// 当前所需条数
        /// </summary>
        public long RecordCount
        {
            get
            {
                // The long is kept as its ToString text and parsed back through
                // ConvertType.StrToLong on each read.
                return ConvertType.StrToLong(RECCNT);
            }
            set
            {
                this.RECCNT = value.ToString();
            }
        }
    }
}
