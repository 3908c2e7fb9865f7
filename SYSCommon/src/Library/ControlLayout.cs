/*
 * Scales design-time positions, sizes and images by the shared static factors controlScaleX and
 * controlScaleY. Both start at 1 and affect every call made after they change.
 */
using System.Drawing;

namespace SYSCommon.Library
{
    /// <summary>
    /// 按屏幕比例缩放控件的位置、尺寸和图片（设计尺寸为 96 DPI）
    /// </summary>
    public static class ControlLayout
    {
        /// <summary>
        /// 横向缩放比例
        /// </summary>
        public static float controlScaleX = 1f;

        /// <summary>
        /// 纵向缩放比例
        /// </summary>
        public static float controlScaleY = 1f;

        public static int ResizeX(int x)
        {
            // The cast truncates toward zero: with a factor of 1.25, 10 becomes 12 (12.5 cut
            // down).
            return (int)(x * controlScaleX);
        }

        public static int ResizeWidth(int width)
        {
            return (int)(width * controlScaleX);
        }

        public static int ResizelHeight(int height)
        {
            return (int)(height * controlScaleY);
        }

        public static Image ResizeImage(Image image)
        {
            // At unit scale, or for a null image, the same object is returned, not a new bitmap.
            if (image == null || (controlScaleX == 1f && controlScaleY == 1f))
            {
                return image;
            }
            return new Bitmap(image, ResizeWidth(image.Width), ResizelHeight(image.Height));
        }
    }
}
