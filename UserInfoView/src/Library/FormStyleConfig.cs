/*
 * Shared static layout state for the view, plus helpers that apply it. controlStyleDic maps a
 * control group name to named rectangles; the class also holds the fonts and the scale factors.
 * The placement helpers set a control's bounds from a rectangle or scale its current bounds. The
 * recursive SetSub* methods walk the child tree and match controls by Name against a rectangle
 * dictionary. ResizeImage scales bitmaps by the same factors that DataGridViewCommon uses for
 * column widths. The scale fields start at 1, which leaves sizes unchanged until they are
 * assigned.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using UtilCommon;
using System.Security.Permissions;
using SYSCommon.Library;
using OwnDrawControl.Zenvovel.Control.MyComboBox;
using OwnDrawControl.Zenvovel.Control.MyDataGridView;
using OwnDrawControl.Zenvovel.Control.MyScrollH;
using OwnDrawControl.Zenvovel.Control.MyScrollV;
using OwnDrawControl.Zenvovel.Control.MyTextBox;
using OwnDrawControl.Zenvovel.Control.MyPanel;
using UserInfoView.VO;
using System.Drawing.Imaging;

namespace UserInfoView.Library
{
    internal static class FormStyleConfig
    {
        /// <summary>
        /// Outer key is a control group such as "DataGridView"; inner key names an element whose
        /// rectangle gives position and size. It starts empty, so indexer lookups throw until it is
        /// filled.
        /// </summary>
        internal static Dictionary<string, Dictionary<string, Rectangle>> controlStyleDic = new Dictionary<string, Dictionary<string, Rectangle>>();
        /// <summary>
        /// 行情字体
        /// </summary>
        public static Font HQFont = new Font("宋体", 12, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
        /// <summary>
        /// 下拉框字体
        /// </summary>
        public static Font CboFont = new Font("宋体", 12, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
        /// <summary>
        /// 查询框字体
        /// </summary>
        public static Font QueryFont = new Font("宋体", 9, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
        /// <summary>
        /// 公司字体
        /// </summary>
        public static Font FirmFont = new Font("宋体", 9, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
        public static Font TitleFont = new Font("宋体", 9, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
        /// <summary>
        /// 设置Arial字体一次
        /// </summary>
        public static Font ArialFont = new Font("Arial", 11);
        /// <summary>
        /// 品种代码列的宽度
        /// </summary>
        internal static int commodityIDWidth = 0;

        /// <summary>
        /// 查询框字体缩放
        /// </summary>
        public static float queryFontScaleX = 1;
        /// <summary>
        /// 公司字体缩放
        /// </summary>
        public static float firmFontScaleY = 1;
        public static float firmFontScaleX = 1;

        /// <summary>
        /// Copies the rectangle's position and size exactly, with no scaling. A null control is
        /// ignored.
        /// </summary>
        internal static void SetControlLocationAndSize(Control control, Rectangle rect)
        {
            if (control == null)
                return;
            control.Location = new Point(rect.X, rect.Y);
            control.Width = rect.Width;
            control.Height = rect.Height;
        }

        /// <summary>
        /// Scales the control's current bounds in place, X and width by scaleX and Y and height by
        /// scaleY. For example, (100,40) with size 200×30, scaleX 1.5 and scaleY 1.2, becomes
        /// (150,48) with size 300×36. Each call compounds on the result of the previous one.
        /// </summary>
        internal static void ResetControlLocationAndSizeY(Control control, float scaleX, float scaleY)
        {
            if (control == null)
                return;
            control.Location = new Point((int)(control.Location.X * scaleX), (int)(control.Location.Y * scaleY));
            control.Width = (int)(control.Width * scaleX);
            control.Height = (int)(control.Height * scaleY);
        }

        /// <summary>
        /// Scales the stored rectangle rather than the current bounds, so repeated calls give the
        /// same result. For example, (10,20,100,30) at scale 1.5 gives (15,30) with size 150×45.
        /// </summary>
        internal static void SetControlLocationAndSize(Control control, Rectangle rect, float reSetScale)
        {
            if (control == null)
                return;
            control.Location = new Point((int)(rect.X * reSetScale), (int)(rect.Y * reSetScale));
            control.Width = (int)(rect.Width * reSetScale);
            control.Height = (int)(rect.Height * reSetScale);
        }

        /// <summary>
        /// Only direct children whose Name is in data have their Y scaled. The recursive call uses
        /// the unscaled SetSubControlSize, which sets deeper descendants to the exact dictionary
        /// rectangles.
        /// </summary>
        internal static void SetSubControlY(Control control, Dictionary<string, Rectangle> data, float reSetScale)
        {
            if (control.HasChildren)
            {
                foreach (Control c in control.Controls)
                {
                    if (c != null)
                    {
                        if (data.ContainsKey(c.Name))
                        {
                            c.Location = new Point(c.Location.X, (int)(c.Location.Y * reSetScale));
                        }
                        SetSubControlSize(c, data);
                    }
                }
            }
        }

        /// <summary>
        /// Same pattern as SetSubControlY, but it scales the Height of matching direct children,
        /// and deeper levels receive unscaled rectangles.
        /// </summary>
        internal static void SetSubControlHeight(Control control, Dictionary<string, Rectangle> data, float reSetScale)
        {
            if (control.HasChildren)
            {
                foreach (Control c in control.Controls)
                {
                    if (c != null)
                    {
                        if (data.ContainsKey(c.Name))
                        {
                            c.Height = (int)(c.Height * reSetScale);
                        }
                        SetSubControlSize(c, data);
                    }
                }
            }
        }

        /// <summary>
        /// Same pattern again, this time scaling Width. Only the first level is scaled.
        /// </summary>
        internal static void SetSubControlWidth(Control control, Dictionary<string, Rectangle> data, float reSetScale)
        {
            if (control.HasChildren)
            {
                foreach (Control c in control.Controls)
                {
                    if (c != null)
                    {
                        if (data.ContainsKey(c.Name))
                        {
                            c.Width = (int)(c.Width * reSetScale);
                        }
                        SetSubControlSize(c, data);
                    }
                }
            }
        }

        /// <summary>
        /// Depth-first walk of every descendant. Recursion continues below controls that are not in
        /// data, so nested matches are still found. Controls that share a Name receive the same
        /// rectangle.
        /// </summary>
        internal static void SetSubControlSize(Control control, Dictionary<string, Rectangle> data)
        {
            if (control.HasChildren)
            {
                foreach (Control c in control.Controls)
                {
                    if (c != null)
                    {
                        if (data.ContainsKey(c.Name))
                        {
                            SetControlLocationAndSize(c, data[c.Name]);
                        }
                        SetSubControlSize(c, data);
                    }
                }
            }
        }

        /// <summary>
        /// Unlike the single-axis variants, this passes the scale down the recursion, so matches at
        /// every depth are scaled.
        /// </summary>
        internal static void SetSubControlSize(Control control, Dictionary<string, Rectangle> data, float reSetScale)
        {
            if (control.HasChildren)
            {
                foreach (Control c in control.Controls)
                {
                    if (c != null)
                    {
                        if (data.ContainsKey(c.Name))
                        {
                            SetControlLocationAndSize(c, data[c.Name], reSetScale);
                        }
                        SetSubControlSize(c, data, reSetScale);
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
            // Returns the Y at which an item of the given height is vertically centered on the
            // control. For example, a control at Y 100 with height 20 and an item height of 30
            // gives 100 − 5 = 95. The integer division truncates odd differences.
            return control.Location.Y - (height - control.Height) / 2;
        }
        /// <summary>
        /// 计算宽度
        /// </summary>
        /// <param name="str"></param>
        /// <param name="font"></param>
        /// <param name="graphic"></param>
        /// <returns></returns>
        public static int CalculateWidth(string str, Font font, Graphics graphic)
        {
            // MeasureString returns a float width, and the cast truncates it toward zero.
            return (int)graphic.MeasureString(str, font).Width;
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
            // Returns a new Bitmap and leaves the source image untouched. The caller owns the
            // result.
            Bitmap pBitmap = new Bitmap(image, new Size(width, height));
            return pBitmap;
        }

        /// <summary>
        /// 控件随屏幕分辨率比例缩放
        /// </summary>
        /// <param name="image">改变大小的图片</param>
        /// <returns></returns>
        public static Image ResizeImage(Image image,double f)
        {
            if (image == null)
            {
                return image;
            }
            //坐标和控件的尺寸和字体同时缩放以达屏幕适配
            int width = (int)((image.Width * ControlLayout.controlScaleX * queryFontScaleX * f) + 0.5);
            int height = (int)((image.Height * ControlLayout.controlScaleX * queryFontScaleX * f) + 0.5);
            Bitmap pBitmap = new Bitmap(image, new Size(width, height));
            return pBitmap;
        }
    }
}
