/*
 * Holds shared fonts built once, when the class is first used, for reuse across the program.
 */
using System.Drawing;

namespace QuoteTradeView.Library
{
    public class QuoteFont
    {
        public QuoteFont()
        {
        }

        /// <summary>
        /// The pixel unit makes size 12 mean 12 pixels at any screen DPI; the last font uses the
        /// default point unit instead.
        /// </summary>
        public static Font TwelveFont = new Font("宋体", 12, GraphicsUnit.Pixel);
        public static Font FourTeenFont = new Font("宋体", 14, GraphicsUnit.Pixel);
        public static Font SixTeenFont = new Font("宋体", 16, GraphicsUnit.Pixel);
        public static Font EighteenFont = new Font("宋体", 18, GraphicsUnit.Pixel);
        public static Font TwentyTwoFont = new Font("宋体", 22, GraphicsUnit.Pixel);
        public static Font ArialFont = new Font("Aria", 12);
    }
}
