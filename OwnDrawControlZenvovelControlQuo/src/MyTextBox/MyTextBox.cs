using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace OwnDrawControl.Zenvovel.Control.MyTextBox
{
    /// <summary>
    /// 文本框：BorderColor 不为 Empty 时沿边缘画该颜色的边框；DataType 限制可输入的字符
    /// （Int/Integer 只收数字，Chinese 只收汉字）；TextMargin 的左右值是文字与边框的间距
    /// （在 Windows 上通过 EM_SETMARGINS 设置）。
    /// </summary>
    public class MyTextBox : TextBox
    {
        private const int WM_PAINT = 0x000F;
        private const int EM_SETMARGINS = 0x00D3;
        private const int EC_LEFTMARGIN = 0x1;
        private const int EC_RIGHTMARGIN = 0x2;

        private Color borderColor = Color.Empty;
        private DataType dataType = DataType.Normal;
        private Padding textMargin = Padding.Empty;

        /// <summary>边框颜色</summary>
        public Color BorderColor
        {
            get { return borderColor; }
            set { borderColor = value; Invalidate(); }
        }

        /// <summary>允许输入的内容</summary>
        public DataType DataType
        {
            get { return dataType; }
            set { dataType = value; }
        }

        /// <summary>文字与左右边框的间距</summary>
        public Padding TextMargin
        {
            get { return textMargin; }
            set { textMargin = value; ApplyTextMargin(); }
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            ApplyTextMargin();
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar))
            {
                if ((dataType == DataType.Int || dataType == DataType.Integer) && !char.IsDigit(e.KeyChar))
                {
                    e.Handled = true;
                }
                else if (dataType == DataType.Chinese && (e.KeyChar < '\u4e00' || e.KeyChar > '\u9fa5'))
                {
                    e.Handled = true;
                }
            }
            base.OnKeyPress(e);
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            if (m.Msg == WM_PAINT && !borderColor.IsEmpty && IsHandleCreated)
            {
                using (Graphics g = CreateGraphics())
                {
                    StylePalette.DrawFrame(g, ClientSize, borderColor, 1);
                }
            }
        }

        private void ApplyTextMargin()
        {
            if (!IsHandleCreated || Environment.OSVersion.Platform != PlatformID.Win32NT)
            {
                return;
            }
            SendMessage(Handle, EM_SETMARGINS, (IntPtr)(EC_LEFTMARGIN | EC_RIGHTMARGIN), (IntPtr)((textMargin.Right << 16) | (textMargin.Left & 0xFFFF)));
        }

        [DllImport("user32.dll")]
        private static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);
    }
}
