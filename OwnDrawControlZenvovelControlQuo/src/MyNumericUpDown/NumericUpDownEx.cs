using System;
using System.Drawing;
using System.Windows.Forms;

namespace OwnDrawControl.Zenvovel.Control.MyNumericUpDown
{
    /// <summary>
    /// 自绘微调框：上下按钮用 BaseColor 作底色、ArrowColor 画箭头，BorderColor 画边框；
    /// 未设置的颜色取 Style 的预设颜色（自定义风格下不画）。
    /// </summary>
    public class NumericUpDownEx : NumericUpDown
    {
        private const int WM_PAINT = 0x000F;

        private Color arrowColor = Color.Empty;
        private Color baseColor = Color.Empty;
        private Color borderColor = Color.Empty;
        private ControlStyleEnum style = ControlStyleEnum.Default;

        public NumericUpDownEx()
        {
            // 上下按钮是子控件（不是文本框的那一个），在它自己画完后再盖上自绘的按钮
            foreach (System.Windows.Forms.Control child in Controls)
            {
                if (!(child is TextBoxBase))
                {
                    child.Paint += UpDownButtons_Paint;
                }
            }
        }

        #region 属性
        /// <summary>箭头颜色</summary>
        public Color ArrowColor
        {
            get { return arrowColor; }
            set { arrowColor = value; InvalidateAll(); }
        }

        /// <summary>上下按钮的底色</summary>
        public Color BaseColor
        {
            get { return baseColor; }
            set { baseColor = value; InvalidateAll(); }
        }

        /// <summary>边框颜色</summary>
        public Color BorderColor
        {
            get { return borderColor; }
            set { borderColor = value; InvalidateAll(); }
        }

        /// <summary>风格</summary>
        public ControlStyleEnum Style
        {
            get { return style; }
            set { style = value; InvalidateAll(); }
        }
        #endregion

        private void InvalidateAll()
        {
            Invalidate(true);
        }

        private void UpDownButtons_Paint(object sender, PaintEventArgs e)
        {
            StyleColors preset = StylePalette.Get(style);
            // When both colors resolve to Empty, the buttons keep their native look.
            Color back = StylePalette.Pick(baseColor, preset.Top, Color.Empty);
            Color arrow = StylePalette.Pick(arrowColor, preset.Arrow, Color.Empty);
            if (back.IsEmpty && arrow.IsEmpty)
            {
                return;
            }
            System.Windows.Forms.Control buttons = (System.Windows.Forms.Control)sender;
            // An odd height gives the spare pixel to the down half. For example, 21 gives up 10
            // and down 11.
            int half = buttons.Height / 2;
            Rectangle up = new Rectangle(0, 0, buttons.Width, half);
            Rectangle down = new Rectangle(0, half, buttons.Width, buttons.Height - half);
            // An Empty background falls back to the control's BackColor.
            using (SolidBrush brush = new SolidBrush(back.IsEmpty ? BackColor : back))
            {
                e.Graphics.FillRectangle(brush, buttons.ClientRectangle);
            }
            Color arrowDraw = arrow.IsEmpty ? ForeColor : arrow;
            // A disabled control always draws gray arrows, whatever colors are set.
            if (!Enabled)
            {
                arrowDraw = SystemColors.GrayText;
            }
            StylePalette.DrawArrow(e.Graphics, up, arrowDraw, false);
            StylePalette.DrawArrow(e.Graphics, down, arrowDraw, true);
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            // The border is drawn after the native paint, so it stays on top. It is skipped when
            // neither BorderColor nor the preset gives a color.
            if (m.Msg == WM_PAINT && IsHandleCreated)
            {
                Color border = StylePalette.Pick(borderColor, StylePalette.Get(style).Border, Color.Empty);
                if (!border.IsEmpty)
                {
                    using (Graphics g = CreateGraphics())
                    {
                        StylePalette.DrawFrame(g, ClientSize, border, 1);
                    }
                }
            }
        }
    }
}
