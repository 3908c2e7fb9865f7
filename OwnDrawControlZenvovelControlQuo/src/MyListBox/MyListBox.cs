/*
 * Extends ListBox with three additions: a frame drawn after each native paint, the selection
 * mirrored into an optional ComboBox, and a MyScrollV that holds the scroll style. RefreshControl
 * recomputes that scroll bar's Visible flag from the item count and item height.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace OwnDrawControl.Zenvovel.Control.MyListBox
{
    /// <summary>
    /// 列表框：BorderColor 画边框；选中项时同步 BindingCob 的选中项。
    /// 列表仍用自带的垂直滚动条滚动；scrollV 保存 ScrollVStyle 的样式，
    /// 它的 Visible 表示内容是否超出一屏。改了 Items 之后调用 RefreshControl 重新计算并重绘。
    /// </summary>
    public class MyListBox : ListBox
    {
        private const int WM_PAINT = 0x000F;

        /// <summary>
        /// 垂直滚动条（Visible 表示内容是否超出一屏）
        /// </summary>
        public MyScrollV.MyScrollV scrollV = new MyScrollV.MyScrollV();

        private Color borderColor = Color.Empty;
        private MyScrollV.MyScrollVStyle scrollVStyle;

        public MyListBox()
        {
            // Starts hidden until RefreshControl finds more items than fit.
            scrollV.Visible = false;
        }

        /// <summary>
        /// 绑定的下拉框（选择列表项时联动用），可为 null
        /// </summary>
        public ComboBox BindingCob { get; set; }

        /// <summary>边框颜色，Empty 时不画</summary>
        public Color BorderColor
        {
            get { return borderColor; }
            set { borderColor = value; Invalidate(); }
        }

        /// <summary>垂直滚动条样式</summary>
        public MyScrollV.MyScrollVStyle ScrollVStyle
        {
            get { return scrollVStyle; }
            set { scrollVStyle = value; scrollV.ApplyStyle(value); }
        }

        /// <summary>
        /// 项目变化后重新计算是否需要滚动并重绘
        /// </summary>
        public void RefreshControl()
        {
            // Counts the whole items that fit. A client height of 100 with ItemHeight 16 fits 6,
            // so a seventh item makes scrollV visible. An ItemHeight of 0 uses Items.Count
            // instead, which never counts as overflow.
            int visibleItems = ItemHeight > 0 ? ClientSize.Height / ItemHeight : Items.Count;
            scrollV.Visible = Items.Count > visibleItems;
            Invalidate();
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            // A cleared selection (-1), or an index beyond the ComboBox's items, is not passed on.
            if (BindingCob != null && SelectedIndex >= 0 && SelectedIndex < BindingCob.Items.Count)
            {
                BindingCob.SelectedIndex = SelectedIndex;
            }
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            // The frame is drawn on the client area after the native paint, and only when a border
            // color is set.
            if (m.Msg == WM_PAINT && !borderColor.IsEmpty && IsHandleCreated)
            {
                using (Graphics g = CreateGraphics())
                {
                    StylePalette.DrawFrame(g, ClientSize, borderColor, 1);
                }
            }
        }
    }
}
