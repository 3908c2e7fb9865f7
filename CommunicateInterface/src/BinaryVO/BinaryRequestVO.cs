using System;
using UtilCommon.IO;

namespace CommunicateInterface.Zenvovel.VO.BinaryVO
{
    /// <summary>
    /// 二进制请求包的基类：协议号（short）后接 SendRequestVO 写出的包体，大端
    /// </summary>
    public abstract class BinaryRequestVO
    {
        /// <summary>
        /// 取得与本请求对应的空应答包
        /// </summary>
        public abstract BinaryResponseVO GetBinaryResponseVO();

        /// <summary>
        /// 协议号
        /// </summary>
        protected abstract Int16 GetProtocolID();

        /// <summary>
        /// 写包体
        /// </summary>
        protected abstract void SendRequestVO(OutputStreamConvert outer);

        /// <summary>
        /// 是否使用安全端口（https）完成交互
        /// </summary>
        public abstract bool IsSafeCommunicateUrl();

        /// <summary>
        /// 写出整个请求包
        /// </summary>
        public void WriteRequest(OutputStreamConvert outer)
        {
            outer.WriteJavaShort(GetProtocolID());
            SendRequestVO(outer);
        }
    }
}
