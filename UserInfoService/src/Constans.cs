namespace UserInfoService
{
    /// <summary>
    /// Holds path and file name constants for the user info module's configuration.
    /// </summary>
    public class Constans
    {
        /// <summary>
        /// 模块文件下的 Config 文件夹名称
        /// </summary>
        public const string ErrorCONFIGPATH = "UserInfoModule/Config/";
        /// <summary>
        /// 公共模块的配置文件名称
        /// </summary>
        public const string UserCenterCONFIGNAME = "UserCenter.xml";
        
    }
}
