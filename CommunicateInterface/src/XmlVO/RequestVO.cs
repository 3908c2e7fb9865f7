namespace CommunicateInterface.Zenvovel.VO.XmlVO
{
    /// <summary>
    /// XML 请求包的基类。子类的私有字段即报文中的标签，见 XmlCodec。
    /// </summary>
    public abstract class RequestVO
    {
        /// <summary>
        /// 协议名称
        /// </summary>
        protected string protocolName;

        protected RequestVO()
        {
            SetProtocolName();
        }

        /// <summary>
        /// 协议名称，报文外层的 name 属性
        /// </summary>
        internal string ProtocolName
        {
            get { return protocolName; }
        }

        /// <summary>
        /// 设置协议名称
        /// </summary>
        protected abstract void SetProtocolName();

        /// <summary>
        /// 取得与本请求对应的空应答包
        /// </summary>
        public abstract ResponseVO GetResponseVO();

        /// <summary>
        /// 是否使用安全端口（https）完成交互
        /// </summary>
        public abstract bool IsSafeCommunicateUrl();
    }
}
