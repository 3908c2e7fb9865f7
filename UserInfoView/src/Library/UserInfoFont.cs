/*
 * Three shared 宋体 fonts sized 12, 14 and 16 in pixels, unlike FormStyleConfig's point-sized fonts.
 * Each is created once and reused.
 */
using System.Drawing;
using UserInfoService;

namespace UserInfoView.Library
{
    public class UserInfoFont
    {
        public static Font TwelveFont = new Font("宋体", 12, GraphicsUnit.Pixel);
        public static Font FourTeenFont = new Font("宋体", 14, GraphicsUnit.Pixel);
        public static Font SixTeenFont = new Font("宋体", 16, GraphicsUnit.Pixel);
    }
}
