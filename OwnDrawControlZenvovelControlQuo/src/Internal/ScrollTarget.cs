using System;
using System.Reflection;
using System.Windows.Forms;

namespace OwnDrawControl
{
    /// <summary>
    /// 自绘滚动条所滚动的对象：总量、一屏的量和当前位置，单位由实现决定（行或像素）。
    /// </summary>
    internal abstract class ScrollTarget
    {
        /// <summary>总量</summary>
        internal abstract int Total { get; }
        /// <summary>一屏能显示的量</summary>
        internal abstract int Page { get; }
        /// <summary>当前位置，0 到 Total - Page</summary>
        internal abstract int Position { get; set; }
        /// <summary>点击箭头或滚轮一格移动的量</summary>
        internal abstract int SmallChange { get; }
        /// <summary>被滚动的表格，滚动条放在它里面</summary>
        internal abstract DataGridView Grid { get; }

        /// <summary>位置、总量或大小变了</summary>
        internal event EventHandler Changed;

        internal int MaxPosition
        {
            get { return Math.Max(0, Total - Page); }
        }

        /// <summary>
        /// 滚到 value（超出范围时取边界值）
        /// </summary>
        internal void ScrollTo(int value)
        {
            value = Math.Max(0, Math.Min(MaxPosition, value));
            if (value != Position)
            {
                Position = value;
            }
            RaiseChanged();
        }

        protected void RaiseChanged()
        {
            EventHandler handler = Changed;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }
    }

    /// <summary>
    /// 表格的纵向滚动：按行。绑定后关闭表格自带的纵向滚动条，滚轮由这里处理。
    /// </summary>
    internal sealed class GridRowTarget : ScrollTarget
    {
        private readonly DataGridView grid;

        internal GridRowTarget(DataGridView grid)
        {
            this.grid = grid;
            grid.ScrollBars = grid.ScrollBars & ~ScrollBars.Vertical;
            grid.Scroll += delegate { RaiseChanged(); };
            grid.RowsAdded += delegate { RaiseChanged(); };
            grid.RowsRemoved += delegate { RaiseChanged(); };
            grid.DataBindingComplete += delegate { RaiseChanged(); };
            grid.Resize += delegate { RaiseChanged(); };
            grid.CurrentCellChanged += delegate { RaiseChanged(); };
            grid.MouseWheel += Grid_MouseWheel;
        }

        internal override DataGridView Grid
        {
            get { return grid; }
        }

        internal override int Total
        {
            get { return grid.RowCount; }
        }

        internal override int Page
        {
            get { return grid.RowCount == 0 ? 0 : Math.Max(1, grid.DisplayedRowCount(false)); }
        }

        internal override int SmallChange
        {
            get { return 1; }
        }

        internal override int Position
        {
            get { return Math.Max(0, grid.FirstDisplayedScrollingRowIndex); }
            set
            {
                // 只有可见行能做首行：从 value 往后找，找不到再往前找
                int index = -1;
                for (int i = value; i < grid.RowCount && index < 0; i++)
                {
                    if (grid.Rows[i].Visible) index = i;
                }
                for (int i = Math.Min(value, grid.RowCount - 1); i >= 0 && index < 0; i--)
                {
                    if (grid.Rows[i].Visible) index = i;
                }
                if (index < 0 || grid.ColumnCount == 0)
                {
                    return;
                }
                try
                {
                    grid.FirstDisplayedScrollingRowIndex = index;
                }
                catch (InvalidOperationException)
                {
                    // 表格尚未能滚动（如没有可见列）时忽略
                }
            }
        }

        private void Grid_MouseWheel(object sender, MouseEventArgs e)
        {
            int lines = Math.Max(1, SystemInformation.MouseWheelScrollLines);
            ScrollTo(Position - e.Delta / 120 * lines);
        }
    }

    /// <summary>
    /// 表格的横向滚动：按像素。绑定后关闭表格自带的横向滚动条。
    /// </summary>
    internal sealed class GridColumnTarget : ScrollTarget
    {
        private static readonly MethodInfo onScroll = typeof(ScrollBar).GetMethod("OnScroll", BindingFlags.Instance | BindingFlags.NonPublic);
        private readonly DataGridView grid;

        internal GridColumnTarget(DataGridView grid)
        {
            this.grid = grid;
            grid.ScrollBars = grid.ScrollBars & ~ScrollBars.Horizontal;
            grid.Scroll += delegate { RaiseChanged(); };
            grid.Resize += delegate { RaiseChanged(); };
            grid.ColumnAdded += delegate { RaiseChanged(); };
            grid.ColumnRemoved += delegate { RaiseChanged(); };
            grid.ColumnWidthChanged += delegate { RaiseChanged(); };
            grid.ColumnStateChanged += delegate { RaiseChanged(); };
            grid.DataBindingComplete += delegate { RaiseChanged(); };
            // Mono 按下时把没全显示的列整列滚进来，抬起时就落到别的列：滚回按下前的位置
            int downPosition = 0;
            grid.MouseDown += delegate { downPosition = Position; };
            grid.CellMouseDown += delegate { ScrollTo(downPosition); };
        }

        internal override DataGridView Grid
        {
            get { return grid; }
        }

        internal override int Total
        {
            get
            {
                int width = grid.RowHeadersVisible ? grid.RowHeadersWidth : 0;
                foreach (DataGridViewColumn column in grid.Columns)
                {
                    if (column.Visible) width += column.Width;
                }
                return width;
            }
        }

        internal override int Page
        {
            get
            {
                // 纵向自绘滚动条盖在表格右边，被盖住的部分不算可见
                int width = grid.ClientSize.Width;
                foreach (System.Windows.Forms.Control child in grid.Controls)
                {
                    IScrollBarHost host = child as IScrollBarHost;
                    if (host != null && host.Core.Vertical && child.Visible) width -= child.Width;
                }
                return Math.Max(1, width);
            }
        }

        internal override int SmallChange
        {
            get { return 20; }
        }

        internal override int Position
        {
            get { return grid.HorizontalScrollingOffset; }
            set
            {
                try
                {
                    // Mono 的 HorizontalScrollingOffset 只记下数值，列只随内部横向滚动条的 Scroll 事件整列移动（其位置把隐藏列的宽也算上）：从离 value 最近的列边起显示
                    int start = 0, shown = 0;
                    foreach (DataGridViewColumn column in grid.Columns)
                    {
                        if (column.Visible && shown + column.Width / 2 >= value) break;
                        start += column.Width;
                        if (column.Visible) shown += column.Width;
                    }
                    foreach (System.Windows.Forms.Control child in grid.Controls)
                    {
                        ScrollBar bar = child as HScrollBar;
                        if (bar == null) continue;
                        bar.Value = Math.Min(start, bar.Maximum);
                        onScroll.Invoke(bar, new object[] { new ScrollEventArgs(ScrollEventType.ThumbPosition, start) });
                    }
                    grid.HorizontalScrollingOffset = value;
                }
                catch (ArgumentOutOfRangeException)
                {
                    // 列宽总和不够滚动时忽略
                }
            }
        }
    }
}
