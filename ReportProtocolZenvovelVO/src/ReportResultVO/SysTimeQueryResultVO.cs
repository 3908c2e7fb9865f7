/*
 * Holds a system time reply as raw strings: current time, current date, trade date and NUM,
 * alongside RETCODE and MESSAGE inherited from ResultVO. Each field starts empty, so an absent tag
 * reads as "" rather than null.
 */
using System.Text;

using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace ReportProtocol.Zenvovel.VO.ReportResultVO
{
    /// <summary>
    /// Result holding the server time, date and trade date. RETCODE and MESSAGE come from ResultVO.
    /// </summary>
    public class SysTimeQueryResultVO : ResultVO
    {
        #region FIELD
        private string CUT = string.Empty;
        private string CUD = string.Empty;
        private string TD = string.Empty;
        private string NUM = string.Empty;
        #endregion

        /// <summary>
        /// 当前时间
        /// </summary>
        public string CurrentTime
        {
            get { return CUT; }
        }

        /// <summary>
        /// 当前日期
        /// </summary>
        public string CurrentDate
        {
            get { return CUD; }
        }

        /// <summary>
        /// 交易日
        /// </summary>
        public string TradeDate
        {
            get { return TD; }
        }

        /// <summary>
        /// 消息NUM
        /// </summary>
        public string Number
        {
            // NUM is returned as the raw text, with no parsing.
            get { return NUM; }
        }

        /// <summary>
        /// Writes all six values back as tagged text, in a fixed order, without escaping them;
        /// useful for logging a reply.
        /// </summary>
        public override string ToString()
        {
            StringBuilder Message = new StringBuilder();
            Message.Append("<RETCODE>" + RETCODE + "</RETCODE>");
            Message.Append("<MESSAGE>" + MESSAGE + "</MESSAGE>");
            Message.Append("<CUT>" + CUT + "</CUT>");
            Message.Append("<CUD>" + CUD + "</CUD>");
            Message.Append("<TD>" + TD + "</TD>");
            Message.Append("<NUM>" + NUM + "</NUM>");
            return Message.ToString();
        }
    }
}
