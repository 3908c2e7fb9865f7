/*
 * Defines string constants for the sale module: a search prompt, configuration folder paths, and
 * the names of XML and INI configuration files, each INI file paired with a node name.
 */
namespace SaleHQ
{
    static class Constant
    {
        /// <summary>
        /// 搜索提示
        /// </summary>
        public const string searchTip = "请输入商品代码/名称";

        /// <summary>
        /// 配置文件目录
        /// </summary>
        public const string CONFIGPATH = "SaleModule/Config/";

        /// <summary>
        /// 公共控件配置文件
        /// </summary>
        public const string CONTROLSTYLEXML = "SaleHQControlConfig.xml";

        /// <summary>
        /// 公共控件配置文件汇总
        /// </summary>
        public const string CONTROLSTYLEXMLALL = "SaleHQControlConfigAll.xml";

        /// <summary>
        /// 购买查看配置文件
        /// </summary>
        public const string PENDINGCONFIG = "SaleHQConfig.xml";
        

        /// <summary>
        /// Holds only a file name with no folder part.
        /// </summary>
        public const string MYCOMMODITY = "MyCommodity.xml";
        /// <summary>
        /// 商品信息界面
        /// </summary>
        internal const string PENDING_COMMODITYINFO_REPORT_INFO = "SaleHQCommodityInfo.ini";
        /// <summary>
        /// Matches the INI file name above without its .ini extension.
        /// </summary>
        internal const string PENDING_COMMODITYINFO_REPORT_NODE = "SaleHQCommodityInfo";

        /// <summary>
        /// 我要买
        /// </summary>
        internal const string PENDING_ADDHQCOMMODITYINFO_REPORT_INFO = "SaleAddHQCommodityInfo.ini";
        internal const string PENDING_ADDHQCOMMODITYINFO_REPORT_NODE = "SaleAddHQCommodityInfo";

        /// <summary>
        /// Ends with a slash, so a file name can be appended directly; it is a subfolder of
        /// CONFIG_PATH.
        /// </summary>
        internal const string INI_PATH = "SaleModule/Config/SaleItems/";
        /// <summary>
        /// Same value as CONFIGPATH.
        /// </summary>
        internal const string CONFIG_PATH = "SaleModule/Config/";
    }
}
