namespace UtilSendMessage.Enum
{
    /// <summary>
    /// MessageContent 的格式。现有的消息都是字符串，三个名字是各模块的叫法。
    /// </summary>
    public enum EMessageFormat
    {
        /// <summary>字符串</summary>
        String,
        /// <summary>字符串</summary>
        InString,
        /// <summary>字符串</summary>
        STRINGMESSAGE
    }
}
