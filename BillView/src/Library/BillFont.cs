using System.Drawing;

namespace BillView.Library
{
    /// <summary>
    /// Fonts of the bill screens; BillForm sets them from the system font sizes when it loads.
    /// </summary>
    public class BillFont
    {
        public static Font FourTeenFont = new Font("宋体", 14, GraphicsUnit.Pixel);
        public static Font SixTeenFont = new Font("宋体", 16, GraphicsUnit.Pixel);
        public static Font EighteenFont = new Font("宋体", 18, GraphicsUnit.Pixel);
    }
}
