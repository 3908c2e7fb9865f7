namespace CommunicateInterface.Zenvovel.VO.XmlVO
{
    /// <summary>
    /// XML 应答包的基类。子类的私有字段（RESULT、RESULTLIST ...）由 XmlCodec 按标签填写。
    /// </summary>
    public abstract class ResponseVO
    {
        /// <summary>
        /// 协议名称
        /// </summary>
        protected string protocolName;

        protected ResponseVO()
        {
            SetProtocolName();
        }

        /// <summary>
        /// 设置协议名称
        /// </summary>
        protected abstract void SetProtocolName();
    }
}
