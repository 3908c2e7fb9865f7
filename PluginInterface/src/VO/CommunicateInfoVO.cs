namespace PluginInterface.VO
{
    /// <summary>
    /// 一个通讯对象的配置：名称（空为默认）、普通地址和安全地址
    /// </summary>
    public class CommunicateInfoVO
    {
        /// <summary>
        /// When read from a config lacking the attribute, this is an empty string.
        /// </summary>
        public string Name { get; set; }

        public string Url { get; set; }

        public string SafeUrl { get; set; }
    }
}
