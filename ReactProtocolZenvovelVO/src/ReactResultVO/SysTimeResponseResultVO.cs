/*
 * Holds the server's time reply as four strings: current time, current date, trading day and
 * latest serial number. Three properties read and write those strings directly, while Number
 * converts to and from long. ToString writes only these four tags and leaves out the inherited
 * return code and message.
 */
#region
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using UtilCommon;
#endregion

namespace ReactProtocol.Zenvovel.VO.ReactResultVO
{
    /// <summary>
    /// 系统时间的返回结果
    /// </summary>
    public class SysTimeResponseResultVO : ResultVO
    {
        private string CU_T;
        private string CU_D;
        private string DAY;
        private string NUM;

        public override string ToString()
        {
            StringBuilder stb = new StringBuilder();
            stb.Append("<CU_T>" + CU_T + "</CU_T>");
            stb.Append("<CU_D>" + CU_D + "</CU_D>");
            stb.Append("<DAY>" + DAY + "</DAY>");
            stb.Append("<NUM>" + NUM + "</NUM>");
            return stb.ToString();
        }
        /// <summary>
        /// 当前时间
        /// </summary>
        public string CurrentTime
        {
            get { return CU_T; }
            set { CU_T = value; }
        }
        /// <summary>
        /// 当前日期
        /// </summary>
        public string CurrentDate
        {
            get { return CU_D; }
            set { CU_D = value; }
        }
        /// <summary>
        /// 交易日期
        /// </summary>
        public string TradeDay
        {
            get { return DAY; }
            set { DAY = value; }
        }
        /// <summary>
        /// 最新流水号
        /// </summary>
        public long Number
        {
            get { return ConvertType.StrToLong(NUM); }
            // Stores the long as text via ToString, so setting 42 stores "42" and ToString then
            // shows <NUM>42</NUM>.
            set { NUM = value.ToString(); }
        }
    }
}
