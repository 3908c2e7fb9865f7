/*
 * Reads a binary reply: a long return code and a UTF string, then the subclass's fields only when
 * the code is zero or more.
 */
using UtilCommon.IO;

namespace CommunicateInterface.Zenvovel.VO.BinaryVO
{
    /// <summary>
    /// 二进制应答包的基类：返回码（long）、返回信息（UTF），返回码不小于0时后接 SetFieldValue 读取的包体
    /// </summary>
    public abstract class BinaryResponseVO
    {
        /// <summary>
        /// Starts at -1 so that a response that was never read counts as a failure.
        /// </summary>
        private long retCode = -1;

        /// <summary>
        /// 返回码，小于0表示失败
        /// </summary>
        public long RetCode
        {
            get { return retCode; }
        }

        /// <summary>
        /// 返回信息
        /// </summary>
        public string RetMessage { get; set; }

        /// <summary>
        /// 读包体
        /// </summary>
        protected abstract void SetFieldValue(InputStreamConvert inputReader);

        /// <summary>
        /// 读取整个应答包
        /// </summary>
        public void ReadResponse(InputStreamConvert inputReader)
        {
            retCode = inputReader.ReadJavaLong();
            RetMessage = inputReader.ReadJavaUTF();
            // On a negative code the body is not read, so subclass fields keep their defaults. For
            // example, -2 yields only RetMessage.
            if (retCode >= 0)
            {
                SetFieldValue(inputReader);
            }
        }
    }
}
