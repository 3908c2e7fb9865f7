using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SYSCommon.Library;

namespace BillView.Library
{
    /// <summary>
    /// Scale factors and per-control layout rectangles for the module's screens.
    /// </summary>
    internal static class FormStyleConfig
    {
        /// <summary>
        /// Keyed by a control-group name, then by control name, giving that control's saved
        /// rectangle.
        /// </summary>
        internal static Dictionary<string, Dictionary<string, Rectangle>> controlStyleDic = new Dictionary<string, Dictionary<string, Rectangle>>();

        /// <summary>
        /// 查询框字体缩放
        /// </summary>
        public static float queryFontScaleX = 1;

        /// <summary>
        /// X and width use scaleX while Y and height use scaleY.
        /// </summary>
        internal static void SetControlLocationAndSize(Control control, Rectangle rect, float scaleX, float scaleY)
        {
            if (control == null)
                return;
            control.Location = new Point((int)(rect.X * scaleX), (int)(rect.Y * scaleY));
            control.Width = (int)(rect.Width * scaleX);
            control.Height = (int)(rect.Height * scaleY);
        }

        /// <summary>
        /// Walks the whole control tree and places every control whose Name is in data.
        /// </summary>
        internal static void SetSubControlSize(Control control, Dictionary<string, Rectangle> data, float scaleX, float scaleY)
        {
            if (control.HasChildren)
            {
                foreach (Control c in control.Controls)
                {
                    if (c != null)
                    {
                        if (data.ContainsKey(c.Name))
                        {
                            SetControlLocationAndSize(c, data[c.Name], scaleX, scaleY);
                        }
                        SetSubControlSize(c, data, scaleX, scaleY);
                    }
                }
            }
        }

        /// <summary>
        /// 计算Y坐标
        /// </summary>
        /// <param name="control"></param>
        /// <param name="height"></param>
        /// <returns></returns>
        public static int CalculateY(Control control, int height)
        {
            // Returns the Y that centers a box of the given height on the control.
            return control.Location.Y - (height - control.Height) / 2;
        }

        /// <summary>
        /// 控件随屏幕分辨率比例缩放
        /// </summary>
        /// <param name="image">改变大小的图片</param>
        /// <returns></returns>
        public static Image ResizeImage(Image image)
        {
            if (image == null)
            {
                return image;
            }
            //坐标和控件的尺寸和字体同时缩放以达屏幕适配
            int width = (int)((image.Width * ControlLayout.controlScaleX * queryFontScaleX) + 0.5);
            int height = (int)((image.Height * ControlLayout.controlScaleX * queryFontScaleX) + 0.5);
            Bitmap pBitmap = new Bitmap(image, new Size(width, height));
            return pBitmap;
        }
    }
}
