using System;
using System.Drawing;
using System.Windows.Forms;

namespace OwnDrawControl.Zenvovel.Control.MyPanel
{
    /// <summary>
    /// 面板：BorderColor/BorderWidth 画边框，Alpha 是背景色的不透明度，鼠标在面板上时背景换成
    /// MouseMoveColor（已设置时）。面板内容仍由自带的 AutoScroll 滚动（调用方读 VerticalScroll.Value、
    /// 设 AutoScrollMinSize）；scrollV/scrollH 保存 ScrollVStyle/ScrollHStyle 的样式，
    /// 它们的 Visible 跟随面板自带的垂直/水平滚动条是否出现。
    /// </summary>
    public class MyPanel : Panel
    {
        /// <summary>
        /// 垂直滚动条（Visible 表示面板当前是否有垂直滚动条）
        /// </summary>
        public MyScrollV.MyScrollV scrollV = new MyScrollV.MyScrollV();

        /// <summary>
        /// 水平滚动条（Visible 表示面板当前是否有水平滚动条）
        /// </summary>
        public MyScrollH.MyScrollH scrollH = new MyScrollH.MyScrollH();

        private Color borderColor = Color.Empty;
        private int borderWidth = 1;
        private int alpha = 255;
        private Color mouseMoveColor = Color.Empty;
        private Color normalBackColor = Color.Empty;
        private bool mouseInside;
        private MyScrollV.MyScrollVStyle scrollVStyle;
        private MyScrollH.MyScrollHStyle scrollHStyle;

        public MyPanel()
        {
            // SupportsTransparentBackColor lets base.BackColor take Alpha below 255; without it,
            // setting such a color throws. ResizeRedraw repaints the frame on resize.
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
            scrollV.Visible = false;
            scrollH.Visible = false;
        }

        #region 属性
        /// <summary>边框颜色，Empty 时不画</summary>
        public Color BorderColor
        {
            get { return borderColor; }
            set { borderColor = value; Invalidate(); }
        }

        /// <summary>边框宽度</summary>
        public int BorderWidth
        {
            get { return borderWidth; }
            // Negative widths are stored as 0.
            set { borderWidth = Math.Max(0, value); Invalidate(); }
        }

        /// <summary>背景色的不透明度，0-255</summary>
        public int Alpha
        {
            get { return alpha; }
            set
            {
                // For example, 300 becomes 255 and -5 becomes 0.
                alpha = Math.Max(0, Math.Min(255, value));
                ApplyBackColor();
            }
        }

        /// <summary>鼠标在面板上时的背景色</summary>
        public Color MouseMoveColor
        {
            get { return mouseMoveColor; }
            set { mouseMoveColor = value; ApplyBackColor(); }
        }

        /// <summary>背景色（按 Alpha 的不透明度显示）</summary>
        public override Color BackColor
        {
            // Returns the color set by the caller, not the hover or alpha-blended color that
            // base.BackColor holds.
            get { return normalBackColor.IsEmpty ? base.BackColor : normalBackColor; }
            set
            {
                normalBackColor = value;
                ApplyBackColor();
            }
        }

        /// <summary>垂直滚动条样式</summary>
        public MyScrollV.MyScrollVStyle ScrollVStyle
        {
            get { return scrollVStyle; }
            set { scrollVStyle = value; scrollV.ApplyStyle(value); }
        }

        /// <summary>水平滚动条样式</summary>
        public MyScrollH.MyScrollHStyle ScrollHStyle
        {
            get { return scrollHStyle; }
            set { scrollHStyle = value; scrollH.ApplyStyle(value); }
        }
        #endregion

        private void ApplyBackColor()
        {
            // The hover color applies only while the mouse is inside and MouseMoveColor is set.
            Color color = mouseInside && !mouseMoveColor.IsEmpty ? mouseMoveColor : normalBackColor;
            if (alpha < 255)
            {
                // 未设置背景色时取父控件的颜色再加透明度
                Color opaque = color.IsEmpty ? (Parent != null ? Parent.BackColor : SystemColors.Control) : color;
                // For example, Alpha 128 with White gives ARGB(128, 255, 255, 255).
                base.BackColor = Color.FromArgb(alpha, opaque);
            }
            else
            {
                // An Empty color resets base.BackColor to its inherited default.
                base.BackColor = color;
            }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            mouseInside = true;
            ApplyBackColor();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            // 移到子控件上也会离开面板，只有真正移出面板时才恢复
            mouseInside = ClientRectangle.Contains(PointToClient(Cursor.Position));
            ApplyBackColor();
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            // Layout runs when AutoScroll shows or hides its bars, so the flags are refreshed
            // here.
            scrollV.Visible = VerticalScroll.Visible;
            scrollH.Visible = HorizontalScroll.Visible;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Drawn after the background, so the frame is not covered.
            StylePalette.DrawFrame(e.Graphics, ClientSize, borderColor, borderWidth);
        }
    }
}
