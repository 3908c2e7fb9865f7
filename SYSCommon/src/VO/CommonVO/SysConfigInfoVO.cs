using System.Drawing;

namespace SYSCommon.VO.CommonVO
{
    /// <summary>
    /// 系统配置信息
    /// </summary>
    public class SysConfigInfoVO
    {
        /// <summary>
        /// 当前使用的网络线路
        /// </summary>
        public int CurNetwork { get; set; }

        /// <summary>
        /// 窗体图标
        /// </summary>
        public Icon SysIcon { get; set; }
    }
}
