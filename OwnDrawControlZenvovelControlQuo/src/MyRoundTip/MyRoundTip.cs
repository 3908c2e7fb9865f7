using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace OwnDrawControl.Zenvovel.Control.MyRoundTip
{
    /// <summary>
    /// 圆角提示框：ShowTip 在锚点控件下方弹出一个不抢焦点的小窗口显示文字，HideTip 关闭它。
    /// </summary>
    public class MyRoundTip : Component
    {
        private TipWindow window;

        /// <summary>背景色</summary>
        public Color TipBack { get; set; }
        /// <summary>文字字体</summary>
        public Font TipFont { get; set; }
        /// <summary>文字颜色</summary>
        public Color TipContentColor { get; set; }
        /// <summary>边框颜色</summary>
        public Color TipBorderColor { get; set; }

        public MyRoundTip()
        {
            TipBack = SystemColors.Info;
            TipContentColor = SystemColors.InfoText;
            TipBorderColor = Color.Silver;
        }

        /// <summary>
        /// 在 anchor 下方显示 text
        /// </summary>
        public void ShowTip(System.Windows.Forms.Control anchor, string text)
        {
            if (anchor == null || anchor.IsDisposed)
            {
                return;
            }
            // The window is reused between calls. A new one is created once it has been disposed,
            // e.g. by closing with its owner form.
            if (window == null || window.IsDisposed)
            {
                window = new TipWindow();
            }
            // FindForm can return null, in which case the tip has no owner.
            window.Owner = anchor.FindForm();
            // Placed 2 px below the anchor's bottom edge, in screen coordinates.
            window.Show(this, anchor.PointToScreen(new Point(0, anchor.Height + 2)), text ?? string.Empty);
        }

        /// <summary>
        /// 隐藏提示框
        /// </summary>
        public void HideTip()
        {
            if (window != null && !window.IsDisposed)
            {
                window.Hide();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && window != null)
            {
                window.Dispose();
                window = null;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 提示框窗口
        /// </summary>
        private sealed class TipWindow : Form
        {
            private const int Radius = 4;
            private const int Pad = 6;
            private MyRoundTip tip;
            private string text = string.Empty;

            internal TipWindow()
            {
                FormBorderStyle = FormBorderStyle.None;
                ShowInTaskbar = false;
                StartPosition = FormStartPosition.Manual;
                // TopMost keeps the tip above other windows, including its owner.
                TopMost = true;
                SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            }

            /// <summary>
            /// Keeps focus on the form the user is typing in when the tip appears.
            /// </summary>
            protected override bool ShowWithoutActivation
            {
                get { return true; }
            }

            internal void Show(MyRoundTip owner, Point location, string content)
            {
                tip = owner;
                text = content;
                Font font = tip.TipFont ?? SystemFonts.DefaultFont;
                Size size = TextRenderer.MeasureText(text, font);
                // Text size plus Pad on every side. For example, text measured at 80 x 15 gives a
                // window of 92 x 27.
                Bounds = new Rectangle(location, new Size(size.Width + 2 * Pad, size.Height + 2 * Pad));
                // Rebuilt on each Show because the size follows the text. The region clips the
                // square corners.
                using (GraphicsPath path = StylePalette.RoundRect(new Rectangle(0, 0, Width, Height), Radius))
                {
                    Region = new Region(path);
                }
                BackColor = tip.TipBack;
                // A tip that is already visible is only moved, resized and repainted.
                if (!Visible)
                {
                    Show();
                }
                Invalidate();
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                // Paints nothing until the first Show has set tip.
                if (tip == null)
                {
                    return;
                }
                Graphics g = e.Graphics;
                g.SmoothingMode = SmoothingMode.AntiAlias;
                // One pixel smaller, so the border pen stays inside the window.
                Rectangle rect = new Rectangle(0, 0, Width - 1, Height - 1);
                using (GraphicsPath path = StylePalette.RoundRect(rect, Radius))
                using (SolidBrush back = new SolidBrush(tip.TipBack))
                using (Pen border = new Pen(tip.TipBorderColor))
                {
                    g.FillPath(back, path);
                    g.DrawPath(border, path);
                }
                TextRenderer.DrawText(g, text, tip.TipFont ?? SystemFonts.DefaultFont, new Rectangle(Pad, Pad, Width - 2 * Pad, Height - 2 * Pad), tip.TipContentColor,
                    TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix);
            }
        }
    }
}
