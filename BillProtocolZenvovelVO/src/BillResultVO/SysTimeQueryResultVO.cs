/*
 * Adds the current time and current date of the system-time reply to the base result as two
 * strings. They are returned as received, with no parsing or validation, so any conversion,
 * including of the yyyyMMdd date, is left to the caller.
 */
using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace BillProtocol.Zenvovel.VO.BillResultVO
{
    /// <summary>
    /// 系统时间查询 结果VO
    /// </summary>
    public class SysTimeQueryResultVO : ResultVO
    {
        #region 属性
        private string CUT = string.Empty;
        private string CUD = string.Empty;

        /// <summary>
        /// 当前时间
        /// </summary>
        public string CurrentTime
        {
            get { return CUT; }
        }

        /// <summary>
        /// 当前日期(yyyyMMdd)
        /// </summary>
        public string CurrentDate
        {
            get { return CUD; }
        }
        #endregion 属性
    }
}
