/*
 * Decodes the system time reply from a binary stream rather than from tagged fields. SetFieldValue
 * reads three strings and then one long into a new result holding the current time, current date,
 * trade day and a number. ToString labels the dump with the sys_time_query binary name and adds
 * the return code and message.
 */
#region

using System.Text;
using CommunicateInterface.Zenvovel.VO.BinaryVO;
using QuoteProtocol.Zenvovel.VO.QuoteResultVO;
using UtilCommon.IO;

#endregion

namespace QuoteProtocol.Zenvovel.VO.QuoteResponseVO
{
    public class SysTimeQueryResponseVO : BinaryResponseVO
    {
        #region 响应字段

        private SysTimeResponseResultVO RESULT;

        #endregion

        #region 实体

        /// <summary>
        /// response的实体
        /// </summary>
        public SysTimeResponseResultVO Result
        {
            get { return RESULT; }
        }

        #endregion

        /// <summary>
        /// 读取返回字段
        /// </summary>
        /// <param name="inputReader"></param>
        protected override void SetFieldValue(InputStreamConvert inputReader)
        {
            // A new result object replaces any earlier one on each call. Changing the read order
            // would put values into the wrong properties, because each read takes the next value
            // off the stream.
            RESULT = new SysTimeResponseResultVO();
            RESULT.CurrentTime = inputReader.ReadJavaUTF();
            RESULT.CurrentDate = inputReader.ReadJavaUTF();
            RESULT.TradeDay = inputReader.ReadJavaUTF();
            RESULT.Number = inputReader.ReadJavaLong();
        }

        public override string ToString()
        {
            StringBuilder stb = new StringBuilder();
            stb.Append("##########" + EBinaryName.sys_time_query.ToString() +
                       "##########\r\n");
            stb.Append("<RetCode>" + RetCode + "</RetCode>");
            stb.Append("<RetMessage>" + RetMessage + "</RetMessage>");
            stb.Append("\r\n");
            if (this.RESULT != null)
            {
                stb.Append(this.RESULT.ToString());
            }
            else
            {
                stb.Append("RESULT为null");
            }

            return stb.ToString();
        }
    }
}
