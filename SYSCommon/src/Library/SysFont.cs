/*
 * Builds fonts in the system default family, turning a pixel size into points for the device the
 * text is drawn on.
 */
using System.Drawing;
using SYSCommon.Enum;

namespace SYSCommon.Library
{
    /// <summary>
    /// 系统字体
    /// </summary>
    public static class SysFont
    {
        public static Font GetFont(EFontSize fontSize, Graphics graphics)
        {
            return GetFont(fontSize, FontStyle.Regular, graphics);
        }

        /// <summary>
        /// 按字号（像素）取得字体，换算为当前设备的磅值
        /// </summary>
        public static Font GetFont(EFontSize fontSize, FontStyle fontStyle, Graphics graphics)
        {
            float dpi = graphics == null ? 96f : graphics.DpiY;
            // Points are pixels × 72 / dpi, using 96 dpi when no Graphics is given. For example, a
            // size of 16 at 96 dpi gives 12 points.
            return new Font(SystemFonts.DefaultFont.FontFamily, (float)fontSize * 72f / dpi, fontStyle, GraphicsUnit.Point);
        }
    }
}
