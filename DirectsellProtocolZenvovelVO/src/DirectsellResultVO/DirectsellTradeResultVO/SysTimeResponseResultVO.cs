/*
 * Carries the reply to a system time query: current time, current date, trading day and a NUM
 * value. Each is held as the raw string and exposed unchanged through a read-only property.
 * ToString appends them after RETCODE and MESSAGE as elements named after the fields.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using UtilCommon;

namespace DirectsellProtocol.Zenvovel.VO.DirectsellResultVO.DirectsellTradeResultVO
{
    public class SysTimeResponseResultVO : ResultVO
    {
        #region FIELD

        private string CUT = string.Empty;
        private string CUD = string.Empty;
        private string TD = string.Empty;
        /// <summary>
        /// Unlike the other three fields, NUM has no initializer, so it is null until set. Number
        /// then returns null, and ToString writes an empty NUM element, because concatenating null
        /// in C# adds nothing.
        /// </summary>
        private string NUM;

        #endregion

        /// <summary>
        /// 消息CurrentTime
        /// </summary>
        public string CurrentTime
        {
            get { return CUT; }
        }

        /// <summary>
        /// 消息CurrentDate
        /// </summary>
        public string CurrentDate
        {
            get { return CUD; }
        }

        /// <summary>
        /// 消息TradeDate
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
            get { return NUM; }
        }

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
