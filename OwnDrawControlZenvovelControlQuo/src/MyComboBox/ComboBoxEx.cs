/*
 * Extends ComboBox in three ways: chrome painted over the native control after each WM_PAINT,
 * owner-drawn items when DrawMode asks for them, and a TextChanged that is repeated when the
 * drop-down closes. WndProc lets the base paint first, then PaintChrome draws the drop-down button
 * and frame on a new Graphics. OnDrawItem takes item colors from the Item properties or the Style
 * preset. OnTextChanged resets firstTextChange and records whether the list was open, and
 * OnDropDownClosed uses that record to raise TextChanged again.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace OwnDrawControl.Zenvovel.Control.MyComboBox
{
    /// <summary>
    /// 自绘下拉框：
    /// IsShowBorderColor 为 true 时画 BorderColor 边框（鼠标悬停时 MouseOverBorderColor）；
    /// 设置了 BaseColor 或 ArrowColor 时自己画下拉按钮（底色 BaseColor、箭头 ArrowColor）；
    /// DrawMode 为 OwnerDraw* 时自己画列表项，选中项的颜色在 IsDefineItemForeColor 时取
    /// ItemBackColor/ItemForeColor，否则取 Style 的预设选中色。未设置的颜色取 Style 的预设颜色。
    /// </summary>
    public class ComboBoxEx : ComboBox
    {
        private const int WM_PAINT = 0x000F;

        /// <summary>
        /// 代码改 Text 之前置 true，表示接下来的一次 TextChanged 不是用户输入；TextChanged 之后复位
        /// </summary>
        public bool firstTextChange;

        /// <summary>
        /// 最近一次 TextChanged 发生时下拉列表正在显示（Mono 下鼠标选项在列表收起前就改 Text）
        /// </summary>
        private bool textChangedDropped;

        /// <summary>
        /// An empty color means the color is not set. Each setter invalidates so the next paint
        /// uses the new value.
        /// </summary>
        private Color arrowColor = Color.Empty;
        private Color mouseOverBorderColor = Color.Empty;
        private Color borderColor = Color.Empty;
        private Color baseColor = Color.Empty;
        private bool isShowBorderColor;
        private ControlStyleEnum style = ControlStyleEnum.Default;
        private bool isDefineItemForeColor;
        /// <summary>
        /// Selected-item colors default to the system highlight pair and are used only when
        /// IsDefineItemForeColor is true.
        /// </summary>
        private Color itemBackColor = SystemColors.Highlight;
        private Color itemForeColor = SystemColors.HighlightText;
        private int paddingLeft;
        private int padValue;
        private int textPadValue;
        private bool mouseOver;

        #region 属性
        /// <summary>下拉箭头颜色</summary>
        public Color ArrowColor
        {
            get { return arrowColor; }
            set { arrowColor = value; Invalidate(); }
        }

        /// <summary>鼠标悬停时的边框颜色</summary>
        public Color MouseOverBorderColor
        {
            get { return mouseOverBorderColor; }
            set { mouseOverBorderColor = value; Invalidate(); }
        }

        /// <summary>边框颜色（IsShowBorderColor 为 true 时画）</summary>
        public Color BorderColor
        {
            get { return borderColor; }
            set { borderColor = value; Invalidate(); }
        }

        /// <summary>下拉按钮的底色</summary>
        public Color BaseColor
        {
            get { return baseColor; }
            set { baseColor = value; Invalidate(); }
        }

        /// <summary>是否画自定义边框</summary>
        public bool IsShowBorderColor
        {
            get { return isShowBorderColor; }
            set { isShowBorderColor = value; Invalidate(); }
        }

        /// <summary>风格：未设置的边框、箭头颜色和选中项背景色取它的预设颜色</summary>
        public ControlStyleEnum Style
        {
            get { return style; }
            set { style = value; Invalidate(); }
        }

        /// <summary>选中项是否用 ItemBackColor/ItemForeColor</summary>
        public bool IsDefineItemForeColor
        {
            get { return isDefineItemForeColor; }
            set { isDefineItemForeColor = value; Invalidate(); }
        }

        /// <summary>选中项背景色</summary>
        public Color ItemBackColor
        {
            get { return itemBackColor; }
            set { itemBackColor = value; Invalidate(); }
        }

        /// <summary>选中项文字颜色</summary>
        public Color ItemForeColor
        {
            get { return itemForeColor; }
            set { itemForeColor = value; Invalidate(); }
        }

        /// <summary>下拉列表中各项文字的左边距</summary>
        public int PaddingLeft
        {
            get { return paddingLeft; }
            set { paddingLeft = value; Invalidate(); }
        }

        /// <summary>下拉按钮与控件边缘的间距</summary>
        public int PadValue
        {
            get { return padValue; }
            set { padValue = value; Invalidate(); }
        }

        /// <summary>框内显示的选中文字的左边距</summary>
        public int TextPadValue
        {
            get { return textPadValue; }
            set { textPadValue = value; Invalidate(); }
        }
        #endregion

        /// <summary>
        /// 下拉列表是否正在显示
        /// </summary>
        public bool FilterVisible()
        {
            return DroppedDown;
        }

        protected override void OnTextChanged(EventArgs e)
        {
            // The base call runs first so TextChanged handlers still see firstTextChange as the
            // caller set it. The flag is reset only afterwards, so it covers exactly one change.
            base.OnTextChanged(e);
            firstTextChange = false;
            // Recorded on every change, so only the latest change decides whether OnDropDownClosed
            // repeats it.
            textChangedDropped = DroppedDown;
        }

        /// <summary>
        /// 列表显示时改的 Text（鼠标选项、列表内方向键）在列表收起后再报一次 TextChanged，
        /// 让等 FilterVisible() 为 false 才处理的调用方照样处理
        /// </summary>
        protected override void OnDropDownClosed(EventArgs e)
        {
            // DropDownClosed handlers run before the repeated TextChanged.
            base.OnDropDownClosed(e);
            if (textChangedDropped)
            {
                // The repeat goes through OnTextChanged, so it also resets firstTextChange and
                // records DroppedDown again.
                OnTextChanged(EventArgs.Empty);
            }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            mouseOver = true;
            Invalidate();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            mouseOver = false;
            Invalidate();
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            // An index of -1 or one past the items, for example the edit area drawn with nothing
            // selected, gets only the default background.
            if (e.Index < 0 || e.Index >= Items.Count)
            {
                e.DrawBackground();
                base.OnDrawItem(e);
                return;
            }
            // The item shown in the edit area is never highlighted and is indented by TextPadValue
            // instead of PaddingLeft.
            bool edit = (e.State & DrawItemState.ComboBoxEdit) == DrawItemState.ComboBoxEdit;
            bool selected = !edit && (e.State & DrawItemState.Selected) == DrawItemState.Selected;
            Color back = BackColor;
            Color fore = Enabled ? ForeColor : SystemColors.GrayText;
            if (selected)
            {
                // Without custom item colors, the background comes from Pick over the Style preset
                // highlight with SystemColors.Highlight as the fallback, and the text uses
                // SystemColors.HighlightText.
                back = isDefineItemForeColor ? itemBackColor : StylePalette.Pick(Color.Empty, StylePalette.Get(style).Highlight, SystemColors.Highlight);
                fore = isDefineItemForeColor ? itemForeColor : SystemColors.HighlightText;
            }
            using (SolidBrush brush = new SolidBrush(back))
            {
                e.Graphics.FillRectangle(brush, e.Bounds);
            }
            Rectangle textRect = e.Bounds;
            int pad = edit ? textPadValue : paddingLeft;
            // The text rectangle moves right and narrows by the pad. Bounds at X 0 with width 100
            // and a pad of 4 become X 4 with width 96.
            textRect.X += pad;
            textRect.Width -= pad;
            // NoPrefix keeps an ampersand in item text literal.
            TextRenderer.DrawText(e.Graphics, GetItemText(Items[e.Index]), Font, textRect, fore,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.NoPrefix);
            // The base call raises DrawItem after this drawing, so handlers can draw over it.
            base.OnDrawItem(e);
        }

        protected override void WndProc(ref Message m)
        {
            // The native control paints first and the chrome is drawn over it afterwards on a new
            // Graphics.
            base.WndProc(ref m);
            if (m.Msg == WM_PAINT && IsHandleCreated)
            {
                using (Graphics g = CreateGraphics())
                {
                    PaintChrome(g);
                }
            }
        }

        /// <summary>
        /// 画下拉按钮和边框
        /// </summary>
        private void PaintChrome(Graphics g)
        {
            StyleColors preset = StylePalette.Get(style);
            // The drop-down button is painted only when BaseColor or ArrowColor is set; otherwise
            // the native button stays visible.
            if (!baseColor.IsEmpty || !arrowColor.IsEmpty)
            {
                // The button is as wide as a system vertical scroll bar and inset by PadValue plus
                // a 1-pixel edge. With Width 120, a 17-pixel scroll bar, PadValue 2 and Height 24
                // it sits at X 100, Y 3 and is 17 by 18. Its height is clamped at 0.
                int width = SystemInformation.VerticalScrollBarWidth;
                Rectangle button = new Rectangle(Width - width - 1 - padValue, 1 + padValue, width, Math.Max(0, Height - 2 - 2 * padValue));
                using (SolidBrush brush = new SolidBrush(baseColor.IsEmpty ? BackColor : baseColor))
                {
                    g.FillRectangle(brush, button);
                }
                // ArrowColor, the preset arrow and ForeColor are passed to Pick in that order.
                StylePalette.DrawArrow(g, button, StylePalette.Pick(arrowColor, preset.Arrow, ForeColor), true);
            }
            if (isShowBorderColor)
            {
                // Hover uses MouseOverBorderColor only if it is set. Otherwise BorderColor, the
                // preset border and ControlDark are passed to Pick.
                Color border = mouseOver && !mouseOverBorderColor.IsEmpty
                    ? mouseOverBorderColor
                    : StylePalette.Pick(borderColor, preset.Border, SystemColors.ControlDark);
                StylePalette.DrawFrame(g, Size, border, 1);
            }
        }
    }
}
