/*
 * Paints the whole Button in OnPaint. It works out the fill colors from BackColor, the brush
 * colors, the Style preset and the mouse state. It then fills the client area with the outside
 * color, fills a rounded path with a linear gradient, and draws the background image, border,
 * centered image and text. The mouse overrides only record hover and left-press state and
 * invalidate, so every drawing decision is made in OnPaint.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace OwnDrawControl.Zenvovel.Control.MyButton
{
    /// <summary>
    /// 自绘按钮：圆角（FilletRadius）、按 Angle 方向从 BrushColorTop 到 BrushColorBottom 的渐变，
    /// 圆角外侧填 FilletBackColor。未设置的渐变颜色取 Style 的预设颜色；Custom 一类风格
    /// 又没有设置颜色时按普通按钮绘制。设置过 BackColor 或 IsSpecialBackColor 为 true 时用 BackColor 单色填充。
    /// 鼠标悬停、按下时用 FlatAppearance.MouseOverBackColor / MouseDownBackColor（已设置时）。
    /// </summary>
    public class ZenvovelButton : Button
    {
        /// <summary>
        /// An empty color means the color is not set. Each property setter stores its value and
        /// invalidates, so the next paint uses it.
        /// </summary>
        private int filletRadius;
        private int angle;
        private Color brushColorTop = Color.Empty;
        private Color brushColorBottom = Color.Empty;
        private Color filletBackColor = Color.Empty;
        private bool isSpecialBackColor;
        /// <summary>
        /// Set by any assignment to BackColor and never cleared; from then on the button paints one
        /// solid color.
        /// </summary>
        private bool isBackColorSet;
        private ControlStyleEnum style = ControlStyleEnum.Default;

        private bool mouseOver;
        private bool mouseDown;

        public ZenvovelButton()
        {
            // Double buffering avoids flicker, since each paint fills the whole client area.
            // ResizeRedraw is needed because the rounded path depends on the size.
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        #region 属性
        /// <summary>圆角半径</summary>
        public int FilletRadius
        {
            get { return filletRadius; }
            // Negative radii become 0, which gives square corners.
            set { filletRadius = Math.Max(0, value); Invalidate(); }
        }

        /// <summary>渐变方向：0 为从上到下，按顺时针方向的角度</summary>
        public int Angle
        {
            get { return angle; }
            set { angle = value; Invalidate(); }
        }

        /// <summary>渐变起始（上端）颜色</summary>
        public Color BrushColorTop
        {
            get { return brushColorTop; }
            set { brushColorTop = value; Invalidate(); }
        }

        /// <summary>渐变结束（下端）颜色，Empty 时与上端相同</summary>
        public Color BrushColorBottom
        {
            get { return brushColorBottom; }
            set { brushColorBottom = value; Invalidate(); }
        }

        /// <summary>圆角外侧的颜色，Empty 时取父控件背景色</summary>
        public Color FilletBackColor
        {
            get { return filletBackColor; }
            set { filletBackColor = value; Invalidate(); }
        }

        /// <summary>为 true 时用 BackColor 单色填充，不用渐变</summary>
        public bool IsSpecialBackColor
        {
            get { return isSpecialBackColor; }
            set { isSpecialBackColor = value; Invalidate(); }
        }

        /// <summary>背景色；设置后按钮用它单色填充，不用渐变</summary>
        public override Color BackColor
        {
            get { return base.BackColor; }
            set { base.BackColor = value; isBackColorSet = true; }
        }

        /// <summary>风格</summary>
        public ControlStyleEnum Style
        {
            get { return style; }
            set { style = value; Invalidate(); }
        }
        #endregion

        #region 鼠标状态
        protected override void OnMouseEnter(EventArgs e)
        {
            mouseOver = true;
            Invalidate();
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            mouseOver = false;
            // Also clears the pressed flag, so dragging off the button drops the pressed color.
            mouseDown = false;
            Invalidate();
            base.OnMouseLeave(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Only the left mouse button shows the pressed color.
            if (e.Button == MouseButtons.Left)
            {
                mouseDown = true;
                Invalidate();
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            mouseDown = false;
            Invalidate();
            base.OnMouseUp(e);
        }
        #endregion

        protected override void OnPaint(PaintEventArgs e)
        {
            StyleColors preset = StylePalette.Get(style);
            Color top;
            Color bottom;
            // A solid BackColor wins. Otherwise Pick gets BrushColorTop and the preset top. When
            // only BrushColorTop is set, the bottom copies the top, so one set color gives a flat
            // fill.
            if (isSpecialBackColor || isBackColorSet)
            {
                top = bottom = BackColor;
            }
            else
            {
                top = StylePalette.Pick(brushColorTop, preset.Top, Color.Empty);
                bottom = brushColorBottom.IsEmpty && !brushColorTop.IsEmpty ? top : StylePalette.Pick(brushColorBottom, preset.Bottom, top);
            }
            if (top.IsEmpty)
            {
                // 自定义风格又没有颜色：普通按钮
                base.OnPaint(e);
                return;
            }
            // Pressed beats hover. Each applies only when the button is enabled and its
            // FlatAppearance color is set, and it replaces even a solid BackColor.
            if (Enabled && mouseDown && !FlatAppearance.MouseDownBackColor.IsEmpty)
            {
                top = bottom = FlatAppearance.MouseDownBackColor;
            }
            else if (Enabled && mouseOver && !FlatAppearance.MouseOverBackColor.IsEmpty)
            {
                top = bottom = FlatAppearance.MouseOverBackColor;
            }

            Graphics g = e.Graphics;
            // The corners outside the rounded path show FilletBackColor, else the parent's
            // BackColor, else the system control color when there is no parent.
            Color outside = !filletBackColor.IsEmpty ? filletBackColor : (Parent != null ? Parent.BackColor : SystemColors.Control);
            using (SolidBrush brush = new SolidBrush(outside))
            {
                g.FillRectangle(brush, ClientRectangle);
            }
            // One pixel comes off each size so that a 1-pixel border on the path stays inside the
            // client area. The minimum of 1 keeps the rectangle non-empty.
            Rectangle rect = new Rectangle(0, 0, Math.Max(1, Width - 1), Math.Max(1, Height - 1));
            g.SmoothingMode = SmoothingMode.AntiAlias;
            using (GraphicsPath path = StylePalette.RoundRect(rect, filletRadius))
            {
                // GDI+ measures the angle clockwise from the x axis, so 90 is added. Angle 0
                // becomes 90 degrees with the top color at the top; Angle 90 becomes 180 degrees
                // with the top color at the right.
                using (LinearGradientBrush brush = new LinearGradientBrush(new Rectangle(0, 0, Width, Height), top, bottom, angle + 90f))
                {
                    g.FillPath(brush, path);
                }
                if (BackgroundImage != null)
                {
                    // The clip is saved and restored so the image is cut to the rounded shape but
                    // the border drawn next is not.
                    Region clip = g.Clip;
                    g.SetClip(path);
                    g.DrawImage(BackgroundImage, rect);
                    g.Clip = clip;
                }
                // Flat style draws a border only when BorderSize is above zero, using
                // FlatAppearance.BorderColor or the preset via Pick, with a pen BorderSize wide.
                // Other styles use the preset border at width 1.
                Color border = FlatStyle == FlatStyle.Flat
                    ? (FlatAppearance.BorderSize > 0 ? StylePalette.Pick(FlatAppearance.BorderColor, preset.Border, Color.Empty) : Color.Empty)
                    : preset.Border;
                if (!border.IsEmpty)
                {
                    using (Pen pen = new Pen(border, FlatStyle == FlatStyle.Flat ? FlatAppearance.BorderSize : 1))
                    {
                        g.DrawPath(pen, path);
                    }
                }
            }
            g.SmoothingMode = SmoothingMode.Default;
            if (Image != null)
            {
                // The image is centered at its own size: a 16x16 image on an 80x24 button lands at
                // (32, 4).
                g.DrawImage(Image, (Width - Image.Width) / 2, (Height - Image.Height) / 2, Image.Width, Image.Height);
            }
            TextRenderer.DrawText(g, Text, Font, ClientRectangle, Enabled ? ForeColor : SystemColors.GrayText,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
        }
    }
}
