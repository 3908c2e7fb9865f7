/*
 * Extends DataGridView with two custom scroll bars, created and bound to the grid in the
 * constructor, whose styles are forwarded through ScrollVStyle and ScrollHStyle. It also repaints
 * header cells so their dividers use ColumnBorderColor.
 */
using System.Drawing;
using System.Windows.Forms;

namespace OwnDrawControl.Zenvovel.Control.MyDataGridView
{
    /// <summary>
    /// 带自绘滚动条的表格：scrollV 在右边按行滚动、scrollH 在下边按像素滚动，代替表格自带的滚动条；
    /// 列标题的分隔线用 ColumnBorderColor 画。
    /// </summary>
    public class MyDataGridView : DataGridView
    {
        /// <summary>
        /// 垂直滚动条
        /// </summary>
        public MyScrollV.MyScrollV scrollV;

        /// <summary>
        /// 水平滚动条
        /// </summary>
        public MyScrollH.MyScrollH scrollH;

        private Color columnBorderColor = Color.Empty;
        private MyScrollV.MyScrollVStyle scrollVStyle;
        private MyScrollH.MyScrollHStyle scrollHStyle;

        public MyDataGridView()
        {
            scrollV = new MyScrollV.MyScrollV();
            scrollH = new MyScrollH.MyScrollH();
            scrollV.Binding(this);
            scrollH.Binding(this);
        }

        /// <summary>
        /// 水平滚动条是否显示（内容超出宽度时）
        /// </summary>
        public bool IsScrollHVisible
        {
            // The getter reads Core.UserVisible through the IScrollBarHost interface, while the
            // setter writes scrollH.Visible.
            get { return ((IScrollBarHost)scrollH).Core.UserVisible; }
            set { scrollH.Visible = value; }
        }

        /// <summary>
        /// 列标题之间分隔线的颜色，Empty 时按表格自己的样式画
        /// </summary>
        public Color ColumnBorderColor
        {
            get { return columnBorderColor; }
            set { columnBorderColor = value; Invalidate(); }
        }

        /// <summary>
        /// 垂直滚动条样式
        /// </summary>
        public MyScrollV.MyScrollVStyle ScrollVStyle
        {
            get { return scrollVStyle; }
            // The style is stored and also pushed to the scroll bar at once.
            set { scrollVStyle = value; scrollV.ApplyStyle(value); }
        }

        /// <summary>
        /// 水平滚动条样式
        /// </summary>
        public MyScrollH.MyScrollHStyle ScrollHStyle
        {
            get { return scrollHStyle; }
            set { scrollHStyle = value; scrollH.ApplyStyle(value); }
        }

        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            base.OnCellPainting(e);
            // Only column header cells (RowIndex -1, ColumnIndex 0 or more) are repainted, and
            // only when a color is set and no CellPainting handler has already handled the cell.
            // The top-left corner cell has ColumnIndex -1 and is skipped.
            if (e.Handled || e.RowIndex != -1 || e.ColumnIndex < 0 || columnBorderColor.IsEmpty)
            {
                return;
            }
            // Everything except the native border is painted. The right and bottom edges are then
            // drawn at Right-1 and Bottom-1 so they fall inside the cell.
            e.Paint(e.ClipBounds, DataGridViewPaintParts.All & ~DataGridViewPaintParts.Border);
            using (Pen pen = new Pen(columnBorderColor))
            {
                Rectangle r = e.CellBounds;
                e.Graphics.DrawLine(pen, r.Right - 1, r.Top, r.Right - 1, r.Bottom - 1);
                e.Graphics.DrawLine(pen, r.Left, r.Bottom - 1, r.Right - 1, r.Bottom - 1);
            }
            // Handled stops the grid from painting the cell again with its own borders.
            e.Handled = true;
        }
    }
}
